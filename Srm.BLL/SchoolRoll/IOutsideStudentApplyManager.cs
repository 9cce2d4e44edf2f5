/*
 * Business contract for outside student applications: add one, remove one, and list those for an
 * org id, with no edit call.
 */
using System.Collections.Generic;

using Srm.Model.DTO.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    public interface IOutsideStudentApplyManager
    {
        OutsideStudentApply AddOutsideStudentApply(OutsideStudentApply outsideStudentApply);

        bool RemoveOutsideStudentApply(OutsideStudentApply outsideStudentApply);

        List<OutsideStudentApply> GetOutsideStudentAppliesByOrgId(int orgId);
    }
}
