/*
 * Storage for students waiting for a class assignment, keyed by string id, with a lookup by school
 * and schooling grade and several ways to add entries.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.SchoolRoll;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.SchoolRoll
{
    public interface IWaitingAssignClassDao : IGenericDao<WaitingAssignClass, string>
    {
        List<WaitingAssignClass> GetWaitingAssClassesBySchoolAndGrade(int orgId, int schoolingGradeId);

        /// <summary>
        /// Unlike AddWaitingAssignClassByStudentId, this call takes the schooling grade id as an
        /// explicit argument.
        /// </summary>
        Boolean AddWaitingAssignClassForDistributary(int acceptSchoolId, string studentId, int schoolingGradeId);

        Boolean AddWaitingAssignClassByStudentId(int acceptSchoolId, string studentId);

        /// <summary>
        /// Matches a single entry on both the student id and an assignment type byte.
        /// </summary>
        WaitingAssignClass GetWaitingAssignForStudentId(string studentId,byte assignClassType);

        /// <summary>
        /// Takes a WaitingAssignClass instance as the search pattern instead of a separate criteria
        /// type.
        /// </summary>
        List<WaitingAssignClass> FindWaitingAssClasses(WaitingAssignClass waitingAssginClass);
    }
}
