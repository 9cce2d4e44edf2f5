using Srm.Model.DTO.SchoolRoll.Ehs;

namespace Srm.BLL.SchoolRoll.Ehs
{
    ///<summary>
    /// 中专生
    ///</summary>
    public interface IEhsStudentManager
    {
        ///<summary>
        /// 添加
        ///</summary>
        ///<param name="studentInfo"></param>
        ///<returns></returns>
        EhsStudentInfo AddEhsStudentInfo(EhsStudentInfo studentInfo);

        ///<summary>
        /// 编辑更新
        ///</summary>
        ///<param name="studentInfo"></param>
        ///<returns></returns>
        bool EditEhsStudentInfo(EhsStudentInfo studentInfo);

        ///<summary>
        /// 移除
        ///</summary>
        ///<param name="studentId"></param>
        ///<returns></returns>
        bool RemoveEhsStudentInfo(string studentId);

        ///<summary>
        /// 获取指定ID的学生信息
        ///</summary>
        ///<param name="studentId"></param>
        ///<returns></returns>
        EhsStudentInfo GetEhsStudentInfo(string studentId);

        /// <summary>
        /// 通过流水号获取学生
        /// </summary>
        /// <param name="studentCode">学籍号</param>
        /// <returns></returns>
        EhsStudentInfo GetEhsStudentInfoByStudentCode(string studentCode);
    }
}
