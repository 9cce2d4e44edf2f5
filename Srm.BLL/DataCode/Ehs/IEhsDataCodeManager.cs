using System.Collections.Generic;
using Srm.BLL.DataInterface;

namespace Srm.BLL.DataCode.Ehs
{
    /// <summary>
    /// Reference codes for the kindergarten student tables. Removal takes a code string, not an
    /// object, unlike IDataCodeManager.
    /// </summary>
    public interface IEhsDataCodeManager
    {
        #region EhsGraduateType 幼儿园毕业方式
        /// <summary>
        /// 增加幼儿园毕业方式
        /// </summary>
        /// <param name="ehsGraduateType"></param>
        /// <returns></returns>
        Model.DTO.DataCode.Ehs.EhsGraduateType AddEhsGraduateType(Model.DTO.DataCode.Ehs.EhsGraduateType ehsGraduateType);

        /// <summary>
        /// 修改幼儿园毕业方式
        /// </summary>
        /// <param name="ehsGraduateType"></param>
        /// <returns></returns>
        bool EditEhsGraduateType(Model.DTO.DataCode.Ehs.EhsGraduateType ehsGraduateType);

        /// <summary>
        /// 删除幼儿园毕业方式
        /// </summary>
        /// <param name="graduateTypeCode"></param>
        /// <returns></returns>
        bool RemoveEhsGraduateType(string graduateTypeCode);

        /// <summary>
        /// 根据幼儿园毕业方式编码获取幼儿园毕业方式
        /// </summary>
        /// <param name="graduateTypeCode"></param>
        /// <returns></returns>
        Model.DTO.DataCode.Ehs.EhsGraduateType GetEhsGraduateType(string graduateTypeCode);

        /// <summary>
        /// 获取所有的幼儿园毕业方式
        /// </summary>
        /// <returns></returns>
        List<Model.DTO.DataCode.Ehs.EhsGraduateType> GetAllEhsGraduateTypes();
        #endregion

        #region EhsStudentType 幼儿学籍类别
        /// <summary>
        /// 增加幼儿学籍类别
        /// </summary>
        /// <param name="ehsStudentType"></param>
        /// <returns></returns>
        Model.DTO.DataCode.Ehs.EhsStudentType AddEhsStudentType(Model.DTO.DataCode.Ehs.EhsStudentType ehsStudentType);

        /// <summary>
        /// 修改幼儿学籍类别
        /// </summary>
        /// <param name="ehsStudentType"></param>
        /// <returns></returns>
        bool EditEhsStudentType(Model.DTO.DataCode.Ehs.EhsStudentType ehsStudentType);

        /// <summary>
        /// 删除幼儿学籍类别
        /// </summary>
        /// <param name="studentTypeCode"></param>
        /// <returns></returns>
        bool RemoveEhsStudentType(string studentTypeCode);

        /// <summary>
        /// 根据幼儿学籍类别编码获取幼儿学籍类别
        /// </summary>
        /// <param name="studentTypeCode"></param>
        /// <returns></returns>
        Model.DTO.DataCode.Ehs.EhsStudentType GetEhsStudentType(string studentTypeCode);

        /// <summary>
        /// 获取所有的幼儿学籍类别
        /// </summary>
        /// <returns></returns>
        List<Model.DTO.DataCode.Ehs.EhsStudentType> GetAllEhsStudentTypes();
        #endregion
    }
}
