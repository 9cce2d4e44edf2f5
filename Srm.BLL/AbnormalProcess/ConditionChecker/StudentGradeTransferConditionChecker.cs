/*
 * Rejects a transfer based on the student's schooling grade and the current month. The student is
 * loaded, then the grade. In months 3 to 7, grades 9 and 12 are refused. In months 1, 2 and 8 to
 * 12, grades 1, 7 and 10 are refused. The overload that takes a transfer type skips the check only
 * for an OtherSystemTransfer into the configured virtual school.
 */
using System;
using System.Configuration;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Org;
using Srm.BLL.SchoolRoll;
using Srm.BLL.Authority;
using Srm.Model.DataCode;
using Srm.Model.DTO.Org;
using Srm.Model.SchoolRoll;
using Srm.BLL.DataInterface.SchoolRoll;

namespace Srm.BLL.AbnormalProcess.ConditionChecker
{
    /// <summary>
    /// 年级转学条件判断器
    /// </summary>
    class StudentGradeTransferConditionChecker : ITransferConditionChecker
    {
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
            StudentHelper stuHelper = new StudentHelper();
            Student stu = stuHelper.GetEntityFromID(studentId, null);

            IGradeDao grdao = DaoFactory.GetGradeDao();
            // GradeId is read through Value, so a student with no grade makes this throw
            // InvalidOperationException.
            GradeInfo gInfo = grdao.GetGrade(stu.GradeId.Value);

            int month = System.DateTime.Now.Month;
            int gradeCode = gInfo.SchoolingGrade.SchoolingGradeId;
            // For example, month 5 fails both tests (5 > 2 and 5 < 8) and takes the first branch.
            // Month 9 satisfies month >= 8 and takes the else branch.
            if (!(month <= 2 || month >= 8))//当前月份属于新学期 
            {
                if (gradeCode == 9 || gradeCode == 12)//毕业年级最后学期
                {
                    reason = reason + "毕业年级最后一个学期不允许转学！";
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else //老学期
            {
                // Any grade code not listed here passes in these months.
                if (gradeCode == 1 || gradeCode == 7 || gradeCode == 10)
                {
                    reason = reason + "新学年一级不允许转学！";
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public bool CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, TransferType transferType, ref string reason)
        {
            // The setting is parsed on every call, before the transfer type is looked at, so it
            // must hold an integer even when the transfer would otherwise be checked normally.
            int intVirtualSchoolId = int.Parse(ConfigurationManager.AppSettings["VirtualSchoolId"]);
            if (TransferType.OtherSystemTransfer == transferType &&
                inSchoolId == intVirtualSchoolId)
                return true;
            return CheckTransferCondition(studentId, outSchoolId, inSchoolId, ref reason);
        }

        #endregion
    }
}
