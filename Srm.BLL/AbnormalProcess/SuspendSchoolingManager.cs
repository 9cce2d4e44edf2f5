/*
 * Runs the suspend-schooling request workflow: applying, editing, cancelling, auditing and undoing
 * an audit, plus lookups, each through a fresh DAO from DaoFactory. The state rules live on the
 * entity itself: Cancel, Audit and CancelAudit report whether the step is allowed, and the record
 * is saved only when they return true. An agreed audit sets the student's status to
 * SUSPENDSCHOOLING, and undoing an agreed audit sets it back to NORMAL, both through
 * StudentHelper. Every interface method except the two criteria shortcuts catches any exception,
 * logs it and returns null or false, so callers see failures only as those values.
 */
using System;
using System.Collections.Generic;
using Gxi.Log;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.Org;
using Srm.Model.DTO.AbnormalProcess;
using Srm.Model.DTO.Org;
using Srm.Model.SchoolRoll;
using Srm.BLL.SchoolRoll;

namespace Srm.BLL.AbnormalProcess
{
    public class SuspendSchoolingManager : ISuspendSchoolingManager
    {
        /// <summary>
        /// 日志辅助类对象
        /// </summary>
        private LogHelper logHelper = new LogHelper(typeof(SuspendSchoolingManager));

        #region ISuspendSchoolingManager 成员
        /// <summary>
        /// Refuses with null when the student already has an unfinished abnormal process; otherwise
        /// it fills the audit org, origin class and grade before storing, so these three are
        /// derived here and not taken from the caller. A null result therefore means either a
        /// refusal or a logged error.
        /// </summary>
        SuspendSchooling ISuspendSchoolingManager.ApplySuspendSchooling(SuspendSchooling abnormalProcess)
        {
            try
            {
                if (AbnormalProcessHelper.HasNotFinishAbnormalProcess(abnormalProcess.StudentId))
                {
                    return null;
                }
                FillAuditOrgId(abnormalProcess);
                AbnormalProcessHelper.FillOriginClassId(abnormalProcess);
                AbnormalProcessHelper.FillSchoolingGradeId(abnormalProcess);

                var dao = DaoFactory.GetSuspendSchoolingDao();
                dao.Add(abnormalProcess);
                // Returns the record read back by AbnormalId rather than the object that was
                // passed in.
                return dao.GetEntity(abnormalProcess.AbnormalId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        /// <summary>
        /// Saves the entity as given, with no state check, and returns the DAO's result.
        /// </summary>
        bool ISuspendSchoolingManager.EditSuspendSchooling(SuspendSchooling abnormalProcess)
        {
            try
            {
                var dao = DaoFactory.GetSuspendSchoolingDao();
                return dao.Edit(abnormalProcess);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool ISuspendSchoolingManager.CancelSuspendSchooling(int abnormalId)
        {
            try
            {
                var dao = DaoFactory.GetSuspendSchoolingDao();
                var entity = dao.GetEntity(abnormalId);
                // Cancel decides whether the request may be cancelled, and the record is saved
                // only when it allows it. An unknown id leaves entity null, and the resulting
                // exception is logged and reported as false.
                if (entity.Cancel())
                {
                    return dao.Edit(entity);
                }
                return false;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool ISuspendSchoolingManager.AuditSuspendSchooling(int abnormalId, int auditAccountId, bool agree, string auditRemark)
        {
            try
            {
                var dao = DaoFactory.GetSuspendSchoolingDao();
                var entity = dao.GetEntity(abnormalId);
                // Audit checks and records the decision on the entity; when it refuses, nothing is
                // saved and false is returned.
                if (entity.Audit(auditAccountId, agree, auditRemark))
                {
                    if (agree)
                    {
                        // On agreement the student's status is saved first, through its own
                        // helper, and the audit record after it; the two writes are separate
                        // calls.
                        StudentHelper sthp = new StudentHelper();
                        Student st = sthp.GetEntityFromID(entity.Student.StudentId, null);
                        st.Status = Student.StudentStatus.SUSPENDSCHOOLING;
                        sthp.EditEntity(st);
                    }

                    dao.Edit(entity);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool ISuspendSchoolingManager.CancelSuspendSchoolingAudit(int abnormalId)
        {
            try
            {
                var dao = DaoFactory.GetSuspendSchoolingDao();
                var entity = dao.GetEntity(abnormalId);
                // Undoing an agreed audit sets the student back to NORMAL; a rejection had not
                // changed the student.
                bool agreed = entity.Status == AbnormalProcessStatus.AgreeStatus;
                // The status was captured above, before this call, because CancelAudit works on
                // the same entity whose Status decides whether the student is reset.
                if (entity.CancelAudit())
                {
                    if (agreed)
                    {
                        StudentHelper sthp = new StudentHelper();
                        Student st = sthp.GetEntityFromID(entity.Student.StudentId, null);
                        st.Status = Student.StudentStatus.NORMAL;
                        sthp.EditEntity(st);
                    }

                    return dao.Edit(entity);
                }
                return false;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        SuspendSchooling ISuspendSchoolingManager.GetSuspendSchooling(int abnormalId)
        {
            try
            {
                return DaoFactory.GetSuspendSchoolingDao().GetEntity(abnormalId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }
        List<SuspendSchooling> ISuspendSchoolingManager.GetSuspendSchoolingsBySchoolId(int schoolId)
        {
            var criteria = new AbnormalProcessCriteria {SchoolId = schoolId};
            // The methods are explicit interface implementations, so the call goes through a cast
            // to the interface; both shortcuts rely on FindSuspendSchoolings for their error
            // handling.
            return ((ISuspendSchoolingManager)this).FindSuspendSchoolings(criteria);
        }

        List<SuspendSchooling> ISuspendSchoolingManager.GetSuspendSchoolingsByAuditAcountId(int accountId)
        {
            var criteria = new AbnormalProcessCriteria { AuditAccountId = accountId };
            return ((ISuspendSchoolingManager)this).FindSuspendSchoolings(criteria);
        }
        /// <summary>
        /// On error the result is null rather than an empty list, so callers must check for null.
        /// </summary>
        List<SuspendSchooling> ISuspendSchoolingManager.FindSuspendSchoolings(AbnormalProcessCriteria criteria)
        {
            try
            {
                return DaoFactory.GetSuspendSchoolingDao().FindEntities(criteria);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// The audit org is the parent of the school's city org; if that lookup fails or gives
        /// null, the exception surfaces in ApplySuspendSchooling, which logs it and returns null.
        /// </summary>
        private void FillAuditOrgId(SuspendSchooling abnormalProcess)
        {
            var schoolCityOrg = DaoFactory.GetCityOrgDao().GetCityOrg(abnormalProcess.SchoolId);
            abnormalProcess.AuditOrgId = schoolCityOrg.ParentOrgId;
        }
    }
}
