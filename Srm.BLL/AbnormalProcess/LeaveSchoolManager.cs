/*
 * Manages leave-school applications for students: creating, editing, cancelling, auditing, undoing
 * an audit and looking them up. Each operation gets a leave-school DAO from the shared DaoHelper
 * factory and loads the record where needed. The LeaveSchool entity decides through Cancel, Audit
 * or CancelAudit whether the state change is allowed, and the record is saved only when that call
 * returns true. Approving an audit also marks the student LEAVESCHOOL, and undoing an approved
 * audit sets the student back to NORMAL. Every public method catches all exceptions, logs them and
 * returns null or false.
 */
using System;
using System.Collections.Generic;

using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.Model.DTO.AbnormalProcess;
using Gxi.Log;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 离校申请业务处理类
    /// </summary>
    public class LeaveSchoolManager
        : ILeaveSchoolManager
    {
        private LogHelper logHelper = new LogHelper(typeof(LeaveSchoolManager));

        #region ILeaveSchoolManager Members

        /// <summary>
        /// Returns null both when the student already has an unfinished abnormal process and when
        /// any step throws, so callers cannot tell the two apart. Before saving it fills the audit
        /// org, origin class and schooling grade, then re-reads the stored record by AbnormalId so
        /// the caller gets the persisted version.
        /// </summary>
        LeaveSchool ILeaveSchoolManager.ApplyLeaveSchool(LeaveSchool abnormalProcess)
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

                ILeaveSchoolDao _dao = DaoHelper.DaoFactory.GetLeaveSchoolDao();
                _dao.Add(abnormalProcess);
                return _dao.GetEntity(abnormalProcess.AbnormalId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        bool ILeaveSchoolManager.EditLeaveSchool(LeaveSchool abnormalProcess)
        {
            try
            {
                ILeaveSchoolDao _dao = DaoHelper.DaoFactory.GetLeaveSchoolDao();
                // Returns the DAO's own result; only an exception turns into false here.
                return _dao.Edit(abnormalProcess);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool ILeaveSchoolManager.CancelLeaveSchool(int abnormalId)
        {
            try
            {
                ILeaveSchoolDao _dao = DaoHelper.DaoFactory.GetLeaveSchoolDao();
                LeaveSchool abnormalProcess = _dao.GetEntity(abnormalId);
                // Cancel decides whether the current state allows cancelling; a false result
                // leaves the record unsaved.
                if (abnormalProcess.Cancel())
                {
                    return _dao.Edit(abnormalProcess);
                }
                return false;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }

        }

        bool ILeaveSchoolManager.AuditLeaveSchool(int abnormalId, int auditAccountId, bool agree, string auditRemark)
        {
            try
            {
                ILeaveSchoolDao _dao = DaoHelper.DaoFactory.GetLeaveSchoolDao();
                LeaveSchool abnormalProcess = _dao.GetEntity(abnormalId);

                // On agreement the student's status is changed and saved before the process
                // record; a rejection only saves the audited process.
                if (abnormalProcess.Audit(auditAccountId, agree, auditRemark))
                {
                    if (agree)
                    {
                        SchoolRoll.StudentHelper _stuMgr = new SchoolRoll.StudentHelper();
                        Model.SchoolRoll.Student _stu = _stuMgr.GetEntityFromID(abnormalProcess.Student.StudentId, null);
                        _stu.Status = Model.SchoolRoll.Student.StudentStatus.LEAVESCHOOL;
                        _stuMgr.EditEntity(_stu);
                    }
                    return _dao.Edit(abnormalProcess);
                }
                return false;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool ILeaveSchoolManager.CancelLeaveSchoolAudit(int abnormalId)
        {
            try
            {
                ILeaveSchoolDao _dao = DaoHelper.DaoFactory.GetLeaveSchoolDao();
                LeaveSchool abnormalProcess = _dao.GetEntity(abnormalId);

                // Undoing an agreed audit returns the student to NORMAL before the process is
                // saved.
                bool agreed = abnormalProcess.Status == AbnormalProcessStatus.AgreeStatus;
                // The status is read before CancelAudit runs, so it reflects the audit being
                // undone rather than the state after it.
                if (abnormalProcess.CancelAudit())
                {
                    if (agreed)
                    {
                        SchoolRoll.StudentHelper _stuMgr = new SchoolRoll.StudentHelper();
                        Model.SchoolRoll.Student _stu = _stuMgr.GetEntityFromID(abnormalProcess.Student.StudentId, null);
                        _stu.Status = Model.SchoolRoll.Student.StudentStatus.NORMAL;
                        _stuMgr.EditEntity(_stu);
                    }
                    return _dao.Edit(abnormalProcess);
                }
                return false;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        LeaveSchool ILeaveSchoolManager.GetLeaveSchool(int abnormalId)
        {
            try
            {
                return DaoHelper.DaoFactory.GetLeaveSchoolDao().GetEntity(abnormalId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        List<LeaveSchool> ILeaveSchoolManager.GetLeaveSchoolsBySchoolId(int schoolId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.SchoolId = schoolId;
            // The interface members are implemented explicitly, so the call has to go through an
            // ILeaveSchoolManager cast; both lookup methods reuse FindLeaveSchools with a criteria
            // object holding only one filled field.
            return ((ILeaveSchoolManager)this).FindLeaveSchools(criteria);
        }

        List<LeaveSchool> ILeaveSchoolManager.GetLeaveSchoolsByAuditAcountId(int accountId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.AuditAccountId = accountId;
            return ((ILeaveSchoolManager)this).FindLeaveSchools(criteria);
        }

        List<LeaveSchool> ILeaveSchoolManager.FindLeaveSchools(AbnormalProcessCriteria criteria)
        {
            try
            {
                // Returns null instead of an empty list when the query throws.
                return DaoHelper.DaoFactory.GetLeaveSchoolDao().FindEntities(criteria);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }
        #endregion

        #region Helper Funcs

        /// <summary>
        /// The audit org is the parent org of the school's city org, looked up by SchoolId; any
        /// exception here reaches ApplyLeaveSchool's catch before Add, so the application is not
        /// saved.
        /// </summary>
        private void FillAuditOrgId(LeaveSchool abnormalProcess)
        {
            Model.DTO.Org.CityOrgInfo _cityOrg =
                DaoHelper.DaoFactory.GetCityOrgDao().GetCityOrg(abnormalProcess.SchoolId);
            abnormalProcess.AuditOrgId = _cityOrg.ParentOrgId;
        }

        #endregion
    }
}
