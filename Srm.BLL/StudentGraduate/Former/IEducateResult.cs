using System.Collections.Generic;
using System.Data;
using Srm.Model.SchoolRoll;

namespace Srm.BLL.StudentGraduate.Former
{
    /// <summary>
    /// 分析学生课程成绩总表
    /// </summary>
    public interface IEducateResult
    {
        /// <summary>
        /// 根据班级生成毕业生成绩单
        /// </summary>
        /// <param name="ClassId">班级ID</param>
        /// <returns></returns>
        List<Model.SchoolRoll.StudentGraduate> BuildStudentGraduate(int ClassId);

        /// <summary>
        /// 打印毕业生花名册
        /// </summary>
        /// <returns></returns>
        DataSet PrintStudentGraduateRoster(int id, int iType, int iEducationalResultCode);
    }
}
