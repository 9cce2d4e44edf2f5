/*
 * Decides whether a student may transfer between two schools, returning false and appending a
 * message to the caller's reason when the transfer is refused. Both schools are loaded through the
 * school DAO, then the student, then the schooling grade of the student's class. The two schools'
 * class codes are compared only when that grade's schooling length code is 3. The overload taking
 * a transfer type lets other-system transfers through before any lookup, and no exceptions are
 * caught here.
 */
using Gxi.Log;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.SchoolRoll;
using Srm.Model.DataCode;
using Srm.Model.DTO.Org;
using Srm.Model.Org;
using Srm.Model.SchoolRoll;

namespace Srm.BLL.AbnormalProcess.ConditionChecker
{
    /// <summary>
    /// 学生转学时的检查类
    /// 进度代码：3	初中(3年)
    /// 如果学生当前学校是初中，且将要转入的学校是高中，组织说出原因
    /// </summary>
    public class SchoolClassTransferConditionChecker : ITransferConditionChecker
    {
        private LogHelper logHelper = new LogHelper(typeof(SchoolClassTransferConditionChecker));

        public bool CheckTransferCondition(string studentId, int outSchoolId,int inSchoolId, ref string reason)
        {
            var schoolDao = DaoFactory.GetSchoolDao();
            SchoolInfo outSchool = schoolDao.GetSchool(outSchoolId);
            SchoolInfo inSchool = schoolDao.GetSchool(inSchoolId);
            // A school with no class assigned cannot be compared, so the check is skipped with a
            // warning and the transfer is allowed.
            if ( outSchool.SchoolClass == null || inSchool.SchoolClass == null)
            {
                logHelper.Log(MsgLevel.WARNING, "SchoolClass NULL ,outSchoolId:" + outSchoolId + " inSchoolId" + inSchoolId);
                return true;
            }

            StudentHelper stuHelper = new StudentHelper();
            Student stu = stuHelper.GetEntityFromID(studentId, null);
            var schoolingGradeDao = DaoFactory.GetSchoolingGradeDao();
            // The student's Class must hold a value; reading Value on an empty nullable throws
            // InvalidOperationException.
            SchoolingGrade sg = schoolingGradeDao.GetSchoolingGradeByClassId(stu.Class.Value);

            if (sg.SchoolingLength.SchoolingLengthCode == 3)
            {
                // Example: out code 2 and in code 1 give 2 > 1, so the transfer is refused; equal
                // codes, or a higher in code, pass.
                if (outSchool.SchoolClass.SchoolClassCode > inSchool.SchoolClass.SchoolClassCode)
                {
                    // The message is appended, so any text already in reason from earlier checks
                    // is kept.
                    reason = reason + "低级别的学校不允许往高级别的学校转学!";
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 新增转学类型
        /// </summary>
        /// <param name="studentId">学生编号</param>
        /// <param name="outSchoolId">转出学校Id</param>
        /// <param name="inSchoolId">转入学校Id</param>
        /// <param name="transferType">转学类型</param>
        /// <param name="reason">原因</param>
        /// <returns></returns>
        public bool CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, TransferType transferType,ref string reason)
        {
            if (transferType == TransferType.OtherSystemTransfer)
            {
                return true;
            }
            return CheckTransferCondition(studentId, outSchoolId, inSchoolId, ref reason);
        }
    }

}
