/*
 * Carries a student's death record through apply, edit, cancel, audit and audit-cancel. Each step
 * loads and saves the record through the death DAO and turns any exception into a log entry plus a
 * null or false result. The Death entity's own Cancel, Audit and CancelAudit methods decide
 * whether a step may proceed, and the DAO is only written when they return true. An agreed audit
 * marks the student DEATH, and cancelling that audit restores NORMAL, so the student's status
 * follows the record's outcome. Every list query goes through FindDeathes with a criteria object.
 */
using System;
using System.Collections.Generic;

using Gxi.Log;

using Srm.Model.SchoolRoll;
using Srm.Model.DTO.AbnormalProcess;

using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.AbnormalProcess;

using Srm.BLL.SchoolRoll;
using Srm.BLL.Org;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 死亡业务逻辑类
    /// </summary>
    public class DeathManager : IDeathManager
    {
        #region IDeathManager

        /// <summary>
        /// Returns null without saving when the student already has an unfinished abnormal process,
        /// and also when any step throws.
        /// </summary>
        Death IDeathManager.ApplyDeath(Death abnormalProcess)
        {
            try
            {
                //如果已经存在未审核的死亡
                if (AbnormalProcessHelper.HasNotFinishAbnormalProcess(abnormalProcess.StudentId))
                {
                    return null;
                }

                //填充审核学校Id
                FillAuditOrgId(abnormalProcess);

                // Both fills run before Add, so the values they set are stored with the new
                // record.
                AbnormalProcessHelper.FillOriginClassId(abnormalProcess);
                AbnormalProcessHelper.FillSchoolingGradeId(abnormalProcess);

                IDeathDao deathDao = DaoFactory.GetDeathDao();
                deathDao.Add(abnormalProcess);

                // The result is the record read back from the DAO by AbnormalId, not the object
                // passed in.
                return deathDao.GetEntity(abnormalProcess.AbnormalId);

            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        bool IDeathManager.EditDeath(Death abnormalProcess)
        {
            try
            {
                IDeathDao deathDao = DaoFactory.GetDeathDao();

                return deathDao.Edit(abnormalProcess);

            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool IDeathManager.CancelDeath(int abnormalId)
        {
            try
            {
                IDeathDao deathDao = DaoFactory.GetDeathDao();

                Death theDeath = deathDao.GetEntity(abnormalId);

                // Cancel on the entity decides whether cancelling is allowed; when it refuses,
                // nothing is saved and false is returned.
                if (theDeath.Cancel())
                    return deathDao.Edit(theDeath);

                return false;

            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool IDeathManager.AuditDeath(int abnormalId, int auditAccountId, bool agree, string auditRemark)
        {
            try
            {
                IDeathDao deathDao = DaoFactory.GetDeathDao();

                Death theDeath = deathDao.GetEntity(abnormalId);

                // Audit on the entity validates and records the decision; the student is only
                // touched when that succeeds and the audit agrees.
                if (theDeath.Audit(auditAccountId, agree, auditRemark))
                {
                    if (agree)
                    {
                        StudentHelper studentHelper = new StudentHelper();
                        Student theStudent = studentHelper.GetEntityFromID(theDeath.Student.StudentId, null);

                        theStudent.Status = Student.StudentStatus.DEATH;

                        // The student is saved before the death record, in a separate call.
                        studentHelper.EditEntity(theStudent);
                    }

                    return deathDao.Edit(theDeath);
                }

                return false;

            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool IDeathManager.CancelDeathAudit(int abnormalId)
        {
            try
            {
                IDeathDao deathDao = DaoFactory.GetDeathDao();

                Death theDeath = deathDao.GetEntity(abnormalId);

                // Captured before CancelAudit runs, so the choice to restore the student rests on
                // the status the record had before cancellation.
                bool agreed = theDeath.Status == AbnormalProcessStatus.AgreeStatus;
                if (theDeath.CancelAudit())
                {
                    if (agreed)
                    {
                        StudentHelper studentHelper = new StudentHelper();
                        Student theStudent = studentHelper.GetEntityFromID(theDeath.Student.StudentId, null);

                        // Reverses the DEATH status that an agreed audit set.
                        theStudent.Status = Student.StudentStatus.NORMAL;

                        studentHelper.EditEntity(theStudent);
                    }

                    return deathDao.Edit(theDeath);
                }

                return false;

            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        Death IDeathManager.GetDeath(int abnormalId)
        {
            try
            {
                IDeathDao deathDao = DaoFactory.GetDeathDao();
                return deathDao.GetEntity(abnormalId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        List<Death> IDeathManager.GetDeathesBySchoolId(int schoolId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.SchoolId = schoolId;

            // FindDeathes is an explicit interface implementation, so it can only be reached
            // through an IDeathManager reference; this criteria carries only the school id.
            return ((IDeathManager)this).FindDeathes(criteria);
        }

        List<Death> IDeathManager.GetDeathesByAuditAcountId(int accountId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.AuditAccountId = accountId;

            // Same delegation, filtered only by the auditing account.
            return ((IDeathManager)this).FindDeathes(criteria);
        }

        List<Death> IDeathManager.FindDeathes(AbnormalProcessCriteria criteria)
        {
            try
            {
                IDeathDao deathDao = DaoFactory.GetDeathDao();
                return deathDao.FindEntities(criteria);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// One logger per manager instance, tagged with this type.
        /// </summary>
        private LogHelper logHelper = new LogHelper(typeof(DeathManager));

        /// <summary>
        /// The audit organisation is the parent of the organisation found for the record's
        /// SchoolId, so the record is audited one level above the school.
        /// </summary>
        private void FillAuditOrgId(Death abnormalProcess)
        {
            var cityOrg = DaoFactory.GetCityOrgDao().GetCityOrg(abnormalProcess.SchoolId);
            abnormalProcess.AuditOrgId = cityOrg.ParentOrgId;
        }

        #endregion
    }
}
