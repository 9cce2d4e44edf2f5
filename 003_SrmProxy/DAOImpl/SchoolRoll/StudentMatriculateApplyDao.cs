/*
 * Persists enrolment applications keyed by both StudentId and OrgId. Edit and Remove use that pair
 * in their own SQL. Approval sets the application's status and then queues the student in
 * WaitingAssignClass for the accepting school, and IsExist checks for the pair.
 */
using Srm.BLL.DataInterface.SchoolRoll;
using Srm.Model.DTO.SchoolRoll;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.SchoolRoll
{
    /// <summary>
    /// Enrolment applications, one per student and receiving school (OrgId).
    /// </summary>
    public class StudentMatriculateApplyDao : GenericDao<StudentMatriculateApply, string>, IStudentMatriculateApplyDao
    {
        /// <summary>
        /// StudentId and OrgId select the row and are not changed. The result is true even when no
        /// row matched.
        /// </summary>
        public override bool Edit(StudentMatriculateApply entity)
        {
            SrmDatabase.Execute("UPDATE StudentMatriculateApply SET StudentName = @StudentName, StudentCode = @StudentCode,"
                + " ApplyDate = @ApplyDate, ApplyContent = @ApplyContent, Status = @Status, FormerOrgId = @FormerOrgId,"
                + " SchoolingLengthCode = @SchoolingLengthCode WHERE StudentId = @StudentId AND OrgId = @OrgId",
                "@StudentName", entity.StudentName, "@StudentCode", entity.StudentCode, "@ApplyDate", entity.ApplyDate,
                "@ApplyContent", entity.ApplyContent, "@Status", entity.Status, "@FormerOrgId", entity.FormerOrgId,
                "@SchoolingLengthCode", entity.SchoolingLengthCode, "@StudentId", entity.StudentId, "@OrgId", entity.OrgId);
            return true;
        }

        public override bool Remove(StudentMatriculateApply entity)
        {
            // A null entity deletes nothing, and the result is still true.
            if (entity != null)
            {
                SrmDatabase.Execute("DELETE FROM StudentMatriculateApply WHERE StudentId = @StudentId AND OrgId = @OrgId",
                    "@StudentId", entity.StudentId, "@OrgId", entity.OrgId);
            }
            return true;
        }

        /// <summary>
        /// Passes the student's application to the school and queues the student there for a class
        /// (as a new student, in the student's schooling grade), replacing the student's earlier
        /// new-student entry. False when there is no such application.
        /// </summary>
        public bool ApproveStudentMatriculateApply(int acceptSchoolId, string studentId)
        {
            // The application is found by student and accepting school. Only a matched row leads
            // to queuing.
            int count = SrmDatabase.Execute("UPDATE StudentMatriculateApply SET Status = @Status WHERE StudentId = @StudentId AND OrgId = @OrgId",
                "@Status", StudentMatriculateApplyStatus.PASS, "@StudentId", studentId, "@OrgId", acceptSchoolId);
            if (count == 0)
            {
                return false;
            }
            // The row is built from StudentView, so a student missing from that view gets no queue
            // entry and the method still returns true.
            SrmDatabase.Execute("INSERT OR REPLACE INTO WaitingAssignClass (StudentId, WaitingAssignClassType, OrgId, SchoolingGradeId)"
                + " SELECT StudentId, @Type, @OrgId, SchoolingGradeId FROM StudentView WHERE StudentId = @StudentId",
                "@Type", WaitingAssignClass.AssignClassType.NewStudent, "@OrgId", acceptSchoolId, "@StudentId", studentId);
            return true;
        }

        public bool IsExist(string studentId, int orgId)
        {
            // Scalar gives null when there is no matching row, which is how absence is detected.
            return SrmDatabase.Scalar("SELECT 1 FROM StudentMatriculateApply WHERE StudentId = @StudentId AND OrgId = @OrgId",
                "@StudentId", studentId, "@OrgId", orgId) != null;
        }
    }
}
