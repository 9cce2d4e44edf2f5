/*
 * Runs the back-to-school (resumption) workflow for a student on a suspend-schooling record. An
 * application is checked, filled in and stored; an audit updates the student and, when agreed,
 * queues them for class assignment; selecting a class places the student and clears the queue
 * entry. Cancelling the audit moves the student back to suspended status and original class and
 * clears the queue entry. Each step loads the record through the DAO by abnormalId and saves it
 * back. The steps run in the order apply, audit, select class. Exceptions are logged and turned
 * into null or false.
 */
using Gxi.Log;
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Org;
using Srm.BLL.DataInterface.SchoolRoll;
using Srm.BLL.SchoolRoll;
using Srm.Model.DTO.AbnormalProcess;
using Srm.Model.DTO.Org;
using Srm.Model.DTO.SchoolRoll;
using Srm.Model.Org;
using Srm.Model.SchoolRoll;
using System;
using System.Collections.Generic;

namespace Srm.BLL.AbnormalProcess
{
    public class BackToSchoolManager : IBackToSchoolManager
    {
        /// <summary>
        /// One logger per manager instance; every catch block passes the exception here before
        /// returning its failure value.
        /// </summary>
        private LogHelper logHelper = new LogHelper(typeof(BackToSchoolManager));

        /// <summary>
        /// Returns the stored record, or null both when the student is not eligible and when any
        /// step throws, so callers cannot tell the two apart.
        /// </summary>
        BackToSchool IBackToSchoolManager.ApplyBackToSchool(BackToSchool abnormalProcess)
        {
            try
            {
                // Eligibility is decided by the shared helper from the student id alone; nothing
                // is written if it says no.
                if (!AbnormalProcessHelper.CanBeBackToSchool(abnormalProcess.StudentId))
                {
                    return null;
                }
                // Audit org and origin class are filled before Add so they are persisted with the
                // new record.
                this.FillAuditOrgId(abnormalProcess);
                AbnormalProcessHelper.FillOriginClassId(abnormalProcess);
                // The grade comes from the linked suspend-schooling record; if that link is null
                // the access throws and the catch returns null.
                abnormalProcess.SchoolingGradeId = abnormalProcess.SuspendSchooling.SchoolingGradeId;
                IBackToSchoolDao backToSchoolDao = DaoFactory.GetBackToSchoolDao();
                backToSchoolDao.Add(abnormalProcess);
                // Hands back the record as read from the DAO by its AbnormalId, not the object
                // that was passed in.
                return backToSchoolDao.GetEntity(abnormalProcess.AbnormalId);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return null;
            }
        }

        bool IBackToSchoolManager.EditBackToSchool(BackToSchool abnormalProcess)
        {
            try
            {
                IBackToSchoolDao backToSchoolDao = DaoFactory.GetBackToSchoolDao();
                return backToSchoolDao.Edit(abnormalProcess);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }

        /// <summary>
        /// Loads by id and saves only when the entity's Cancel returns true; an unknown id throws
        /// inside the try and yields false.
        /// </summary>
        bool IBackToSchoolManager.CancelBackToSchool(int abnormalId)
        {
            try
            {
                IBackToSchoolDao backToSchoolDao = DaoFactory.GetBackToSchoolDao();
                BackToSchool backToSchool = backToSchoolDao.GetEntity(abnormalId);
                if (backToSchool.Cancel())
                {
                    return backToSchoolDao.Edit(backToSchool);
                }
                return false;
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }

        /// <summary>
        /// The entity's Audit decides whether this audit is accepted; on false nothing is written
        /// and the method returns false.
        /// </summary>
        bool IBackToSchoolManager.AuditBackToSchool(int abnormalId, int auditAccountId, bool agree, string auditRemark)
        {
            try
            {
                IBackToSchoolDao backToSchoolDao = DaoFactory.GetBackToSchoolDao();
                BackToSchool backToSchool = backToSchoolDao.GetEntity(abnormalId);
                if (backToSchool.Audit(auditAccountId, agree, auditRemark))
                {
                    // An agreed audit makes the student NORMAL with no class, leaving them
                    // unplaced until SelectClass assigns one.
                    if (agree)
                    {
                        StudentHelper studentHelper = new StudentHelper();
                        Student studentEntity = studentHelper.GetEntityFromID(backToSchool.Student.StudentId, null);
                        studentEntity.Status = Student.StudentStatus.NORMAL;
                        studentEntity.Class = null;
                        studentHelper.EditEntity(studentEntity);
                    }
                    // The queue entry is added only when the audit agrees and the record is saved.
                    return backToSchoolDao.Edit(backToSchool) && (!agree || this.AddWaitingAssignClass(abnormalId));
                }
                return false;
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }

        /// <summary>
        /// Undoes an audit: the student goes back to SUSPENDSCHOOLING in the class recorded on the
        /// suspend-schooling record as OriginClassId.
        /// </summary>
        bool IBackToSchoolManager.CancelBackToSchoolAudit(int abnormalId)
        {
            try
            {
                IBackToSchoolDao backToSchoolDao = DaoFactory.GetBackToSchoolDao();
                BackToSchool backToSchool = backToSchoolDao.GetEntity(abnormalId);
                if (backToSchool.CancelAudit())
                {
                    StudentHelper studentHelper = new StudentHelper();
                    Student studentEntity = studentHelper.GetEntityFromID(backToSchool.Student.StudentId, null);
                    studentEntity.Status = Student.StudentStatus.SUSPENDSCHOOLING;
                    studentEntity.Class = backToSchool.SuspendSchooling.OriginClassId;
                    studentHelper.EditEntity(studentEntity);
                    backToSchoolDao.Edit(backToSchool);
                    // The queue entry to remove is matched by student, school and the
                    // back-to-school type only; no AbnormalId is set on it.
                    IWaitAssginClassManger waitAssginClassManger = new Srm.BLL.SchoolRoll.WaitAssginClassManger();
                    WaitingAssignClass waitingAssignClass = new WaitingAssignClass();
                    waitingAssignClass.StudentId = backToSchool.StudentId;
                    waitingAssignClass.OrgId = backToSchool.SchoolId;
                    waitingAssignClass.WaitingAssignClassType = WaitingAssignClass.AssignClassType.TowardsBackToSchool;
                    waitAssginClassManger.RemoveWaitingAssignClass(waitingAssignClass);
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }

        /// <summary>
        /// Public on the class but not part of the interface; returns true unless loading or
        /// queueing throws.
        /// </summary>
        public bool AddWaitingAssignClass(int abnormalId)
        {
            try
            {
                IBackToSchoolDao backToSchoolDao = DaoFactory.GetBackToSchoolDao();
                // Re-reads the record so the queue entry uses the saved SchoolingGradeId and
                // SchoolId rather than caller data.
                BackToSchool backToSchool = backToSchoolDao.GetEntity(abnormalId);
                WaitingAssignClass waitingAssignClass = new WaitingAssignClass();
                waitingAssignClass.AbnormalId = backToSchool.AbnormalId;
                waitingAssignClass.SchoolingGradeId = backToSchool.SchoolingGradeId;
                waitingAssignClass.OrgId = backToSchool.SchoolId;
                waitingAssignClass.WaitingAssignClassType = WaitingAssignClass.AssignClassType.TowardsBackToSchool;
                waitingAssignClass.StudentId = backToSchool.StudentId;
                IWaitAssginClassManger waitAssginClassManger = new Srm.BLL.SchoolRoll.WaitAssginClassManger();
                waitAssginClassManger.AddWaitingAssignClass(waitingAssignClass);
                return true;
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }

        /// <summary>
        /// A class can be chosen only while the student still has a back-to-school queue entry, so
        /// this runs after an agreed audit.
        /// </summary>
        bool IBackToSchoolManager.SelectClass(int abnormalId, int classId)
        {
            try
            {
                IBackToSchoolDao backToSchoolDao = DaoFactory.GetBackToSchoolDao();
                BackToSchool backToSchool = backToSchoolDao.GetEntity(abnormalId);
                IWaitingAssignClassDao waitingAssignClassDao = DaoFactory.GetWaitingAssignClassDao();
                // The DAO takes the assignment type as its int enum value.
                WaitingAssignClass waitingAssignClass = waitingAssignClassDao.GetWaitingAssignForStudentId(backToSchool.StudentId, (int)WaitingAssignClass.AssignClassType.TowardsBackToSchool);
                if (waitingAssignClass == null)
                {
                    return false;
                }
                // The entity's SelectClass decides whether the class is accepted; on false nothing
                // else is changed.
                if (backToSchool.SelectClass(classId))
                {
                    StudentHelper studentHelper = new StudentHelper();
                    Student studentEntity = studentHelper.GetEntityFromID(backToSchool.Student.StudentId, null);
                    studentEntity.Class = classId;
                    studentEntity.Status = Student.StudentStatus.NORMAL;
                    studentHelper.EditEntity(studentEntity);
                    // The class history is logged after the student is saved with the new class
                    // and NORMAL status.
                    IStudentClassHistoryManager studentClassHistoryManager = new StudentClassHistoryManager();
                    studentClassHistoryManager.LogClassHistroy(studentEntity, classId);
                    backToSchoolDao.Edit(backToSchool);
                    // Clears the queue entry so the student no longer appears as waiting for a
                    // class.
                    IWaitAssginClassManger waitAssginClassManger = new WaitAssginClassManger();
                    WaitingAssignClass entity = new WaitingAssignClass();
                    entity.StudentId = backToSchool.StudentId;
                    entity.OrgId = backToSchool.SchoolId;
                    entity.WaitingAssignClassType = WaitingAssignClass.AssignClassType.TowardsBackToSchool;
                    waitAssginClassManger.RemoveWaitingAssignClass(entity);
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }

        BackToSchool IBackToSchoolManager.GetBackToSchool(int abnormalId)
        {
            try
            {
                return DaoFactory.GetBackToSchoolDao().GetEntity(abnormalId);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return null;
            }
        }

        /// <summary>
        /// Fills only SchoolId in the criteria and delegates; the cast is needed because
        /// FindBackToSchools is an explicit interface implementation and cannot be called through
        /// this directly.
        /// </summary>
        List<BackToSchool> IBackToSchoolManager.GetBackToSchoolsBySchoolId(int schoolId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.SchoolId = schoolId;
            return (this as IBackToSchoolManager).FindBackToSchools(criteria);
        }

        /// <summary>
        /// Same as the school query, but filters only on AuditAccountId.
        /// </summary>
        List<BackToSchool> IBackToSchoolManager.GetBackToSchoolsByAuditAcountId(int accountId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.AuditAccountId = accountId;
            return (this as IBackToSchoolManager).FindBackToSchools(criteria);
        }

        /// <summary>
        /// Returns null, not an empty list, when the query throws, so callers must check for null.
        /// </summary>
        List<BackToSchool> IBackToSchoolManager.FindBackToSchools(AbnormalProcessCriteria criteria)
        {
            try
            {
                return DaoFactory.GetBackToSchoolDao().FindEntities(criteria);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return null;
            }
        }

        /// <summary>
        /// The audit org is the parent of the school's city org entry; for example, a school whose
        /// entry has ParentOrgId 3 gets AuditOrgId 3. A missing entry throws, and
        /// ApplyBackToSchool's catch turns that into null.
        /// </summary>
        private void FillAuditOrgId(BackToSchool abnormalProcess)
        {
            CityOrgInfo cityOrg = DaoFactory.GetCityOrgDao().GetCityOrg(abnormalProcess.SchoolId);
            abnormalProcess.AuditOrgId = cityOrg.ParentOrgId;
        }
    }
}
