/*
 * Manages discontinue-studying records through the DAO and keeps the student's own status in step
 * with them. An agreed audit marks the student DISCONTINUESTUDYING. Undoing an agreed audit sets
 * the student back to NORMAL. Choosing a class on return places the student in that class, sets
 * NORMAL and logs class history. Each state change is first put to the record's own method
 * (Cancel, Audit, CancelAudit or ContinueStudying), and changes are saved only when that method
 * returns true.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.AbnormalProcess;
using Srm.BLL.AbnormalProcess.ConditionChecker;
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Org;
using Srm.BLL.DataInterface.SchoolRoll;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;
using Srm.Model.DTO.Org;
using Srm.Model.SchoolRoll;
using Gxi.Log;
using Srm.BLL.SchoolRoll;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// Each public method that has a try block logs any exception and returns null or false, so
    /// callers see an error only as that value, the same value used for a refused request.
    /// </summary>
    public class DiscontinueStudyingManager : IDiscontinueStudyingManager
    {
        /// <summary>
        /// 日志类
        /// </summary>
        Gxi.Log.LogHelper logHelper = new LogHelper(typeof(DiscontinueStudyingManager));

        /// <summary>
        /// 提交信息
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        public DiscontinueStudying ApplyDiscontinueStudying(DiscontinueStudying abnormalProcess)
        {
            try
            {
                // A student who still has an unfinished abnormal process gets null, which is
                // indistinguishable from a failed insert.
                if (AbnormalProcessHelper.HasNotFinishAbnormalProcess(abnormalProcess.StudentId))
                {
                    return null;
                }
                // The audit org, origin class and schooling grade are filled in before Add, so the
                // stored row carries them.
                FillAuditOrgId(abnormalProcess);
                AbnormalProcessHelper.FillOriginClassId(abnormalProcess);
                AbnormalProcessHelper.FillSchoolingGradeId(abnormalProcess);
                IDiscontinueStudyingDao dao = DaoFactory.GetDiscontinueStudyingDao();
                dao.Add(abnormalProcess);
                // Returns the record as the DAO loads it by the entity's AbnormalId after the add,
                // rather than the instance that was passed in.
                return dao.GetEntity(abnormalProcess.AbnormalId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        /// <summary>
        /// 提交修改
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        public bool EditDiscontinueStudying(DiscontinueStudying abnormalProcess)
        {
            try
            {
                IDiscontinueStudyingDao dao = DaoFactory.GetDiscontinueStudyingDao();
                // Unlike cancel and audit, an edit is passed straight to the DAO with no check by
                // the record itself.
                return dao.Edit(abnormalProcess);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 消退申请
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        public bool CancelDiscontinueStudying(int abnormalId)
        {
            try
            {
                IDiscontinueStudyingDao dao = DaoFactory.GetDiscontinueStudyingDao();
                DiscontinueStudying ds = dao.GetEntity(abnormalId);
                // The record decides whether it can be cancelled. If it refuses, nothing is saved
                // and false is returned.
                if (ds.Cancel())
                {
                    return dao.Edit(ds);
                }
                return false;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="auditAccountId"></param>
        /// <param name="agree"></param>
        /// <param name="auditRemark"></param>
        /// <returns></returns>
        public bool AuditDiscontinueStudying(int abnormalId, int auditAccountId, bool agree, string auditRemark)
        {
            try
            {
                IDiscontinueStudyingDao dao = DaoFactory.GetDiscontinueStudyingDao();
                DiscontinueStudying ds = dao.GetEntity(abnormalId);
                if (ds.Audit(auditAccountId, agree, auditRemark))
                {
                    // The student is saved before the record, and the method's result reflects
                    // only the record save.
                    if (agree)
                    {
                        StudentHelper studentManager = new StudentHelper();
                        Student student = studentManager.GetEntityFromID(ds.Student.StudentId, null);
                        student.Status = Student.StudentStatus.DISCONTINUESTUDYING;
                        studentManager.EditEntity(student);
                    }
                    return dao.Edit(ds);
                }
                return false;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 撤消审核
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        public bool CancelDiscontinueStudyingAudit(int abnormalId)
        {
            try
            {
                IDiscontinueStudyingDao dao = DaoFactory.GetDiscontinueStudyingDao();
                DiscontinueStudying ds = dao.GetEntity(abnormalId);
                // Undoing an agreed audit puts the student back to NORMAL; a rejection had not
                // changed the student.
                bool agreed = ds.Status == AbnormalProcessStatus.AgreeStatus;
                // agreed is read before CancelAudit runs, so it reflects the status the record had
                // when it was loaded.
                if (ds.CancelAudit())
                {
                    if (agreed)
                    {
                        StudentHelper studentManager = new StudentHelper();
                        Student student = studentManager.GetEntityFromID(ds.Student.StudentId, null);
                        student.Status = Student.StudentStatus.NORMAL;
                        studentManager.EditEntity(student);
                    }
                    return dao.Edit(ds);
                }
                return false;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 复学选班
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="classId"></param>
        /// <returns></returns>
        public bool SelectClass(int abnormalId, int classId)
        {
            try
            {
                IDiscontinueStudyingDao dao = DaoFactory.GetDiscontinueStudyingDao();
                DiscontinueStudying ds = dao.GetEntity(abnormalId);
                IGradeDao gradeDao = DaoFactory.GetGradeDao();
                IClassDao classDao = DaoFactory.GetClassDao();
                ClassInfo ci = classDao.GetClass(classId);
                // The grade is found through the chosen class, and that grade's schooling grade id
                // is what ContinueStudying receives.
                GradeInfo gi = gradeDao.GetGrade(ci.GradeId);
                if (ds.ContinueStudying(gi.SchoolingGrade.SchoolingGradeId, classId))
                {
                    StudentHelper studentManager = new StudentHelper();
                    Student student = studentManager.GetEntityFromID(ds.Student.StudentId, null);
                    // The class and the NORMAL status are set on the student together and saved in
                    // one EditEntity call.
                    student.Class = classId;
                    student.Status = Student.StudentStatus.NORMAL;
                    studentManager.EditEntity(student);

                    //Log Class History
                    IStudentClassHistoryManager studentClassHisManager = new StudentClassHistoryManager();
                    // Class history is written after the student is saved, using the new class id.
                    studentClassHisManager.LogClassHistroy(student, classId);

                    // Once ContinueStudying has accepted, the method returns true whatever Edit
                    // returns.
                    dao.Edit(ds);

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 得到某条异常记录
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        public DiscontinueStudying GetDiscontinueStudying(int abnormalId)
        {
            try
            {
                IDiscontinueStudyingDao dao = DaoFactory.GetDiscontinueStudyingDao();
                return dao.GetEntity(abnormalId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        /// <summary>
        /// 根据机构编号得到异常过程实体列表
        /// </summary>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        public List<DiscontinueStudying> GetDiscontinueStudyingsBySchoolId(int schoolId)
        {
            // Only SchoolId is set. Every other criteria field keeps its default.
            AbnormalProcessAccessCriteria accessCriteria = new AbnormalProcessAccessCriteria();
            accessCriteria.SchoolId = schoolId;
            return FindDiscontinueStudyings(accessCriteria);
        }

        /// <summary>
        /// 根据审核人编号得到异常过程实体列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public List<DiscontinueStudying> GetDiscontinueStudyingsByAuditAcountId(int accountId)
        {
            AbnormalProcessAccessCriteria accessCriteria = new AbnormalProcessAccessCriteria();
            accessCriteria.AuditAccountId = accountId;
            return FindDiscontinueStudyings(accessCriteria);
        }

        /// <summary>
        /// 根据条件查找某条异常记录
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public List<DiscontinueStudying> FindDiscontinueStudyings(AbnormalProcessAccessCriteria criteria)
        {
            try
            {
                IDiscontinueStudyingDao dao = DaoFactory.GetDiscontinueStudyingDao();
                // An exception yields null rather than an empty list, so callers of both Get...By
                // methods must check for null.
                return dao.FindEntities(criteria);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        /// <summary>
        /// 填充实体的AuditOrgId 
        /// </summary>
        /// <param name="abnormalProcess"></param>
        private void FillAuditOrgId(DiscontinueStudying abnormalProcess)
        {
            // The audit org is the applying school itself.
            abnormalProcess.AuditOrgId = abnormalProcess.SchoolId;
        }
    }
}
