/*
 * Declares the operations on student transfer-in applications: add, remove and edit one record at
 * a time, approve a list in one batch, check whether a record exists for a student and
 * organization, and apply and approve a list in one call.
 */
using System.Collections.Generic;
using Srm.Model.DTO.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    public interface IStudentMatriculateApplyManger
    {

        /// <summary>
        /// 添加转入申请
        /// </summary>
        /// <param name="studentMatriculateApply"></param>
        /// <returns></returns>
        StudentMatriculateApply AddStudentMatriculateApply(StudentMatriculateApply studentMatriculateApply);

        /// <summary>
        /// 移除更新
        /// </summary>
        /// <param name="studentMatriculateApply"></param>
        /// <returns></returns>
        bool RemoveStudentMatriculateApply(StudentMatriculateApply studentMatriculateApply);

        /// <summary>
        /// 编辑更新
        /// </summary>
        /// <param name="studentMatriculateApply"></param>
        /// <returns></returns>
        bool EditStudentMatriculateApply(StudentMatriculateApply studentMatriculateApply);

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="studentMatriculateApplys"></param>
        /// <returns></returns>
        bool ApproveStudentMatriculateApply(List<StudentMatriculateApply> studentMatriculateApplys);

        /// <summary>
        /// Takes a student ID together with an organization ID and answers with a bool only; no
        /// record comes back.
        /// </summary>
        bool IsExist(string studentId,int orgId);

        /// <summary>
        /// Takes the whole list at once and returns a single bool for it, so callers get no
        /// per-item result.
        /// </summary>
        bool ApplyAndApproveStudentMatriculate(
            List<StudentMatriculateApply> studentMatriculateApplys);
    }
}
