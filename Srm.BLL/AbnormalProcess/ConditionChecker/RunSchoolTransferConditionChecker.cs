/*
 * Blocks a transfer into a school whose run-school code is 1 from a school whose code is greater
 * than 1, but only when either school's city organisation has the configured EduOrgId as its
 * parent. If either school has no run-school type, a warning is logged and the transfer is
 * allowed. The overload that takes a transfer type lets OtherSystemTransfer through without any
 * check and hands every other type to the four-argument check.
 */
using System.Configuration;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Org;
using Srm.BLL.DataInterface.SchoolRoll;
using Srm.BLL.SchoolRoll;
using Srm.BLL.Authority;
using Srm.Model.DataCode;
using Srm.Model.DTO.Org;
using Srm.Model.SchoolRoll;

namespace Srm.BLL.AbnormalProcess.ConditionChecker
{
    /// <summary>
    /// 办学类型限制转学条件判断器
    /// </summary>
    public class RunSchoolTransferConditionChecker : ITransferConditionChecker
    {
        private Gxi.Log.LogHelper logHelper = new Gxi.Log.LogHelper(typeof(RunSchoolTransferConditionChecker));

        #region ITransferConditionChecker 成员

        /// <summary>
        /// 检查转学条件
        /// </summary>
        /// <param name="studentId">要转学的学生内码</param>
        /// <param name="outSchoolId">要转学的学生所在的学校内码</param>
        /// <param name="inSchoolId">要转学的学校内码</param>
        /// <returns>满足转学条件返回true，不满足转学条件返回false</returns>
        public bool CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, ref string reason)
        {
            ISchoolDao schDao = DaoFactory.GetSchoolDao();
            SchoolInfo outSchool = schDao.GetSchool(outSchoolId);
            SchoolInfo inSchool = schDao.GetSchool(inSchoolId);

            // A missing run-school type on either side lets the transfer through rather than
            // blocking it, so only the warning log records the gap.
            if (outSchool.RunSchoolType == null || inSchool .RunSchoolType== null)
            {
                logHelper.Log(Gxi.Log.MsgLevel.Warn,"RunSchoolType NULL ,outSchoolId:"+outSchoolId.ToString()+" inSchoolId"+inSchoolId.ToString());
                return true;

            }

            // Both codes are parsed as integers, so a non-numeric code throws FormatException. For
            // example, an in-school code of "1" and an out-school code of "3" enter the block,
            // while an out-school code of "1" skips it.
            if (int.Parse(inSchool.RunSchoolType.RunSchoolCode) == 1 &&
                   int.Parse(outSchool.RunSchoolType.RunSchoolCode) > 1)
            {
                if (IfAuditByRootOrg(outSchool) || IfAuditByRootOrg(inSchool))
                {
                    // The message is appended rather than assigned, so text that other checkers
                    // put in reason is kept.
                    reason = reason + "民办/企事业办学校不能转公办学校!";
                    return false;
                }
            }
            return true;
        }

        public bool CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, TransferType transferType, ref string reason)
        {
            if (TransferType.OtherSystemTransfer == transferType)
                return true; 

            return CheckTransferCondition(studentId, outSchoolId, inSchoolId, ref reason);
        }

        /// <summary>
        /// Returns true when the parent id of the school's city organisation, as a string, equals
        /// the EduOrgId app setting. If the setting is absent, the comparison is against null and
        /// the result is false.
        /// </summary>
        private bool IfAuditByRootOrg(SchoolInfo school)
        {
            //根级统一审核
            if (school.CityOrg.ParentOrgId.ToString() == ConfigurationManager.AppSettings["EduOrgId"])
                return true;
            else
                return false;
        }

        #endregion
    }
}
