using System.Collections.Generic;
using System.Data;
using Srm.Model.SchoolRoll;

namespace Srm.BLL.StudentGraduate.Former
{
    /// <summary>
    /// 毕业生
    /// </summary>
    public interface IStudentGraduateManager
    {
        /// <summary>
        /// 生成毕业生成绩表
        /// </summary>
        /// <param name="ClassId">班级ID</param>
        /// <returns></returns>
        List<Model.SchoolRoll.StudentGraduate> CreateStudentGraduate(int ClassId);

        /// <summary>
        /// 编辑毕业生成绩表
        /// </summary>
        /// <param name="StudentGraduateInfo"></param>
        /// <returns></returns>
        bool EditStudentGraduate(List<Model.SchoolRoll.StudentGraduate> StudentGraduateInfo);

        /// <summary>
        /// 搜索毕业生
        /// </summary>
        /// <param name="studentGraduate"></param>
        /// <returns></returns>
        List<Model.SchoolRoll.StudentGraduate> FindStudentGraduate(StudentGraduateCriteria studentGraduate);

        /// <summary>
        /// 获取已经生成的毕业生成绩单
        /// </summary>
        /// <param name="ClassId">班级ID</param>
        /// <returns></returns>
        List<Model.SchoolRoll.StudentGraduate> GetStudentGraduate(int ClassId);

        /// <summary>
        /// 获取学生所有课程成绩已经总成绩
        /// </summary>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        DataSet GetEtsSubjectScore(int ClassId);

        /// <summary>
        /// 打印班级毕业学生名册
        /// </summary>
        /// <param name="id"></param>
        /// <param name="iType"></param>
        /// <param name="iEducationalResultCode">1代表不合格,2代表合格,3代表优秀</param>
        /// <returns></returns>
        DataSet GraduateStudentRoster(int id, int iType, int iEducationalResultCode);
    }
}
