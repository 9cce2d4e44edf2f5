using System.Collections.Generic;
using Srm.BLL.DataInterface;

namespace Srm.BLL.DataCode.Ers
{
    /// <summary>
    /// Reference codes for the tables on children of migrant workers. As in the Ehs manager,
    /// removal goes by code string.
    /// </summary>
    public interface IErsDataCodeManager
    {
        #region 民工子女家庭状况
        /// <summary>
        /// 增加民工子女家庭状况
        /// </summary>
        /// <param name="ersFamilyStatus"></param>
        /// <returns></returns>
        Model.DTO.DataCode.Ers.ErsFamilyStatus AddErsFamilyStatus(Model.DTO.DataCode.Ers.ErsFamilyStatus ersFamilyStatus);

        /// <summary>
        /// 修改民工子女家庭状况
        /// </summary>
        /// <param name="ersFamilyStatus"></param>
        /// <returns></returns>
        bool EditErsFamilyStatus(Model.DTO.DataCode.Ers.ErsFamilyStatus ersFamilyStatus);

        /// <summary>
        /// 删除民工子女家庭状况
        /// </summary>
        /// <param name="familyStatusCode"></param>
        /// <returns></returns>
        bool RemoveErsFamilyStatus(string familyStatusCode);

        /// <summary>
        /// 根据民工子女家庭状况编码获取民工子女家庭状况
        /// </summary>
        /// <param name="familyStatusCode"></param>
        /// <returns></returns>
        Model.DTO.DataCode.Ers.ErsFamilyStatus GetErsFamilyStatus(string familyStatusCode);

        /// <summary>
        /// 获取所有的民工子女家庭状况
        /// </summary>
        /// <returns></returns>
        List<Model.DTO.DataCode.Ers.ErsFamilyStatus> GetAllErsFamilyStatuses();
        #endregion

        #region 民工子女学生类别
        /// <summary>
        /// 增加民工子女学生类别
        /// </summary>
        /// <param name="ersStudentType"></param>
        /// <returns></returns>
        Model.DTO.DataCode.Ers.ErsStudentType AddErsStudentType(Model.DTO.DataCode.Ers.ErsStudentType ersStudentType);

        /// <summary>
        /// 修改民工子女学生类别
        /// </summary>
        /// <param name="ersStudentType"></param>
        /// <returns></returns>
        bool EditErsStudentType(Model.DTO.DataCode.Ers.ErsStudentType ersStudentType);

        /// <summary>
        /// 删除民工子女学生类别
        /// </summary>
        /// <param name="studentTypeCode"></param>
        /// <returns></returns>
        bool RemoveErsStudentType(string studentTypeCode);

        /// <summary>
        /// 根据民工子女学生类别编码获取民工子女学生类别
        /// </summary>
        /// <param name="studentTypeCode"></param>
        /// <returns></returns>
        Model.DTO.DataCode.Ers.ErsStudentType GetErsStudentType(string studentTypeCode);

        /// <summary>
        /// 获取所有的民工子女学生类别
        /// </summary>
        /// <returns></returns>
        List<Model.DTO.DataCode.Ers.ErsStudentType> GetAllErsStudentTypes();
        #endregion
    }
}
