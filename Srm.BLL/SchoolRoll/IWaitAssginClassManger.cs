using System.Collections.Generic;
using Srm.Model.DTO.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// Contract for pupils waiting to be placed in a class at a school and grade.
    /// </summary>
    public interface IWaitAssginClassManger
    {
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="waitingAssginClass"></param>
        /// <returns></returns>
        WaitingAssignClass AddWaitingAssignClass(WaitingAssignClass waitingAssginClass);

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="waitingAssginClass"></param>
        /// <returns></returns>
        bool RemoveWaitingAssignClass(WaitingAssignClass waitingAssginClass);

        /// <summary>
        /// 按照学校及年级获取待分班生
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="schoolingGradeId"></param>
        /// <returns></returns>
        List<WaitingAssignClass> GetWaitingAssClassesBySchoolAndGrade(int orgId, int schoolingGradeId);

        /// <summary>
        /// Adds a student to the waiting list for a given accepting school and grade; returns
        /// whether the insert succeeded.
        /// </summary>
        bool AddWaitingAssignClassForDistributary(int acceptSchoolId, string studentId, int schoolingGradeId);

        /// <summary>
        /// 通过学生ID插入到待分班表
        /// </summary>
        /// <param name="acceptSchoolId">入学学校</param>
        /// <param name="studentId">学生ID</param>
        /// <returns>True or False </returns>
        bool AddWaitingAssignClassByStudentId(int acceptSchoolId, string studentId);

        /// <summary>
        /// Searches the waiting list using the given record as the filter.
        /// </summary>
        List<WaitingAssignClass> FindWaitingAssClasses(
            WaitingAssignClass waitingAssginClass);
    }
}
