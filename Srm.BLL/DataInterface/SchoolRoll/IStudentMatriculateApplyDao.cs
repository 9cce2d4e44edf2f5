/*
 * Storage for matriculation applications keyed by string id, adding approval of a student at an
 * accepting school and an existence check by student and org.
 */
using Srm.Model.DTO.SchoolRoll;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.SchoolRoll
{
    public interface IStudentMatriculateApplyDao : IGenericDao<StudentMatriculateApply, string>
    {
        bool ApproveStudentMatriculateApply(int acceptSchoolId, string studentId);

        bool IsExist(string studentId, int orgId);
    }
}
