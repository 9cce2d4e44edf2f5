/*
 * Storage for outside student applications keyed by string id, adding a list of the applications
 * for one org id.
 */
using System.Collections.Generic;

using Srm.Model.DTO.SchoolRoll;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.SchoolRoll
{
    public interface IOutsideStudentApplyDao : IGenericDao<OutsideStudentApply, string>
    {
        List<OutsideStudentApply> GetOutsideStudentAppliesByOrgId(int orgId);
    }
}
