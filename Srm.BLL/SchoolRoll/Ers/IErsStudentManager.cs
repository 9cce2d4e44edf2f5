using Srm.Model.DTO.SchoolRoll.Ers;

namespace Srm.BLL.SchoolRoll.Ers
{
    ///<summary>
    /// 初中
    ///</summary>
    public interface IErsStudentManager
    {
        ///<summary>
        /// 添加
        ///</summary>
        ///<param name="studentInfo"></param>
        ///<returns></returns>
        ErsStudentInfo AddErsStudentInfo(ErsStudentInfo studentInfo);

        ///<summary>
        /// 编辑更新
        ///</summary>
        ///<param name="studentInfo"></param>
        ///<returns></returns>
        bool EditErsStudentInfo(ErsStudentInfo studentInfo);

        ///<summary>
        /// 移除
        ///</summary>
        ///<param name="studentId"></param>
        ///<returns></returns>
        bool RemoveErsStudentInfo(string studentId);

        ///<summary>
        /// 获取指定ID的学生信息
        ///</summary>
        ///<param name="studentId"></param>
        ///<returns></returns>
        ErsStudentInfo GetErsStudentInfo(string studentId);

        /// <summary>
        /// 通过流水号获取学生
        /// </summary>
        /// <param name="studentCode">学籍号</param>
        /// <returns></returns>
        ErsStudentInfo GetErsStudentInfoByStudentCode(string studentCode);
    }
}
