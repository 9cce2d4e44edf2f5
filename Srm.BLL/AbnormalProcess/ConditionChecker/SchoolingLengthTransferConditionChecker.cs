/*
 * Decides whether a student may transfer into a school by comparing schooling lengths. The
 * student's class leads to its schooling grade, and that grade's schooling-length code must appear
 * among the receiving school's schooling lengths. The four-argument overload does this lookup. The
 * overload that takes a transfer type lets OtherSystemTransfer through unchecked and sends every
 * other type to the four-argument check.
 */
using Srm.Model.DataCode;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.Org;

namespace Srm.BLL.AbnormalProcess.ConditionChecker
{
    public class SchoolingLengthTransferConditionChecker : ITransferConditionChecker
    {
        #region ITransferConditionChecker

        public bool CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, ref string reason)
        {
            var school = DaoFactory.GetSchoolDao().GetSchool(inSchoolId);

            var student = new Srm.BLL.SchoolRoll.StudentHelper().GetEntityFromID(studentId, null);
            // The student must already be in a class, since Class.Value throws
            // InvalidOperationException when it has none.
            var schoolingGrade = DaoFactory.GetSchoolingGradeDao().GetSchoolingGradeByClassId(student.Class.Value);

            foreach (var schoolingLength in school.SchoolingLengthes)
            {
                if (schoolingLength.SchoolingLengthCode == schoolingGrade.SchoolingLength.SchoolingLengthCode)
                {
                    return true;
                }
            }

            // Appends rather than overwrites, so a reason built up by earlier checks is kept.
            reason += "转入学校不包含当前学生所读的学制!";
            return false;
        }

        public bool CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, TransferType transferType, ref string reason)
        {
            if (transferType == TransferType.OtherSystemTransfer)
                return true;
            else
                return CheckTransferCondition(studentId, outSchoolId, inSchoolId, ref reason);
        }
        #endregion
    }
}
