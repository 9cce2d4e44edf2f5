/*
 * Runs a student transfer between schools as a linked pair of records: a transfer-out and a
 * transfer-in that are created together, then cancelled, confirmed or audited, and finally
 * completed by choosing a class. Each step loads its record through the DAO factory and asks the
 * entity to change state. It saves only when that entity call returns true. Once an audit finds
 * the transfer-in's EnableSelectClass set, the student either gets a new status (transfer-in side
 * marked out-of-system, transfer-out side not) or is queued to wait for a class.
 * SelectTransferInClass later removes that queue entry. Most operations log exceptions and return
 * false or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using Gxi.Log;
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;
using Srm.Model.DTO.SchoolRoll;
using Srm.Model.SchoolRoll;
using Srm.Model.Org;
using Srm.BLL.DataInterface.SchoolRoll;
using Srm.BLL.SchoolRoll;
using Srm.Model.DTO.Org;
using System.Configuration;
using Srm.BLL.DataInterface.Org;

namespace Srm.BLL.AbnormalProcess
{
    public class TransferManager : ITransferManager
    {
        LogHelper logHelper = new LogHelper(typeof(TransferManager));
        /// <summary>
        /// Fails at once with a fixed reason when the student already has an unfinished abnormal
        /// process. Otherwise it runs the configured checkers in order. Because result is combined
        /// with &amp;&amp;, the later checkers are not called once one returns false. The reason
        /// then keeps whatever the checkers wrote through ref up to that point. An empty checker
        /// list yields true with an empty reason.
        /// </summary>
        bool ITransferManager.CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, out string reason)
        {
            reason = string.Empty;
            bool result = true;
            if (AbnormalProcessHelper.HasNotFinishAbnormalProcess(studentId))
            {
                reason = "该学生存在未办结的异动!";
                return false;
            }
            // A new profile is built on each call, so the section is read again and fresh checker
            // instances are created every time.
            ConditionChecker.Config.ConditionCheckerProfile profile = new ConditionChecker.Config.ConditionCheckerProfile();
            List<ConditionChecker.ITransferConditionChecker> checkers = profile.GetTransferConditionCheckers();
            foreach (ConditionChecker.ITransferConditionChecker checker in checkers)
            {
                result = result && checker.CheckTransferCondition(studentId, outSchoolId, inSchoolId, ref reason);
            }
            return result;
        }
        /// <summary>
        /// Same flow as the overload above, except that the transfer type is passed on to each
        /// checker.
        /// </summary>
        bool ITransferManager.CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, TransferType transferType, out string reason)
        {
            reason = string.Empty;
            bool result = true;
            if (AbnormalProcessHelper.HasNotFinishAbnormalProcess(studentId))
            {
                reason = "该学生存在未办结的异动!";
                return false;
            }
            ConditionChecker.Config.ConditionCheckerProfile profile = new ConditionChecker.Config.ConditionCheckerProfile();
            List<ConditionChecker.ITransferConditionChecker> checkers = profile.GetTransferConditionCheckers();
            foreach (ConditionChecker.ITransferConditionChecker checker in checkers)
            {
                result = result && checker.CheckTransferCondition(studentId, outSchoolId, inSchoolId, transferType, ref reason);
            }
            return result;
        }
        /// <summary>
        /// Builds the matching transfer-in from the submitted transfer-out and fills both audit
        /// organisations and the origin class and grade. It then saves the transfer-out first,
        /// because its AbnormalId is needed as the transfer-in's TransferOutAbnormalId. The result
        /// is a fresh read of the stored transfer-out rather than the input object. Any exception
        /// is logged and null is returned.
        /// </summary>
        Model.DTO.AbnormalProcess.TransferOut ITransferManager.ApplyTransferOut(Model.DTO.AbnormalProcess.TransferOut transferOut)
        {
            try
            {
                ITransferOutDao transferoutDao = DaoHelper.DaoFactory.GetTransferOutDao();
                ITransferInDao transferInDao = DaoHelper.DaoFactory.GetTransferInDao();
                ICityOrgDao cityOrgDao = DaoHelper.DaoFactory.GetCityOrgDao();
                // TransferIn.CreateTransferIn chooses the object from the transfer type. The
                // fields copied below point it at the destination school (InSchoolId) with the
                // same student and applicant.
                TransferIn transferIn = TransferIn.CreateTransferIn(transferOut.TransferType);
                transferIn.TransferOut = transferOut;
                transferIn.StudentId = transferOut.Student.StudentId;
                transferIn.SchoolId = transferOut.InSchoolId;
                transferIn.ApplyAccountId = transferOut.ApplyAccountId;
                transferIn.InSchoolName = transferOut.InSchoolName;
                transferIn.IsOutSystemTransferIn = transferOut.IsOutSystemTransferIn;
                this.FillAuditOrgId(transferOut, transferIn);
                // Origin class and schooling grade are filled on the transfer-out and then copied,
                // so both records carry the same values.
                AbnormalProcessHelper.FillOriginClassId(transferOut);
                transferIn.OriginClassId = transferOut.OriginClassId;
                AbnormalProcessHelper.FillSchoolingGradeId(transferOut);
                transferIn.SchoolingGradeId = transferOut.SchoolingGradeId;
                transferOut = transferoutDao.Add(transferOut);
                transferIn.TransferOutAbnormalId = transferOut.AbnormalId;
                transferInDao.Add(transferIn);
                return transferoutDao.GetEntity(transferOut.AbnormalId);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return null;
            }
        }
        /// <summary>
        /// Saves the record as given; no entity state check runs first, unlike the cancel, confirm
        /// and audit methods.
        /// </summary>
        bool ITransferManager.EditTransferOut(Model.DTO.AbnormalProcess.TransferOut abnormalProcess)
        {
            try
            {
                ITransferOutDao transferoutDao = DaoHelper.DaoFactory.GetTransferOutDao();
                return transferoutDao.Edit(abnormalProcess);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }
        bool ITransferManager.EditTransferIn(Model.DTO.AbnormalProcess.TransferIn abnormalProcess)
        {
            try
            {
                ITransferInDao transferInDao = DaoHelper.DaoFactory.GetTransferInDao();
                return transferInDao.Edit(abnormalProcess);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }
        bool ITransferManager.CancelTransferOut(int abnormalId)
        {
            try
            {
                ITransferOutDao transferoutDao = DaoHelper.DaoFactory.GetTransferOutDao();
                ITransferInDao transferinDao = DaoHelper.DaoFactory.GetTransferInDao();
                // The transfer-in is found through the transfer-out's TransferInAbnormalId, so the
                // caller passes only the transfer-out id.
                TransferOut transferOut = transferoutDao.GetEntity(abnormalId);
                TransferIn transferIn = transferinDao.GetEntity(transferOut.TransferInAbnormalId);
                // If transferOut.Cancel() returns false, transferIn.Cancel() never runs. If the
                // first succeeds and the second fails, the in-memory transfer-out is changed but
                // not saved. Both are saved, and the result is true only when both saves are.
                if (transferOut.Cancel() && transferIn.Cancel())
                {
                    return transferoutDao.Edit(transferOut) & transferinDao.Edit(transferIn);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }
        /// <summary>
        /// TransferIn.Confirm decides whether confirmation is allowed; when it returns false
        /// nothing is saved and false is returned.
        /// </summary>
        bool ITransferManager.ConfirmTransferIn(int abnormalId, int confirmAccountId, bool agree, string inSchoolRemark)
        {
            try
            {
                ITransferInDao transferinDao = DaoHelper.DaoFactory.GetTransferInDao();
                TransferIn transferIn = transferinDao.GetEntity(abnormalId);
                if (transferIn.Confirm(confirmAccountId, agree, inSchoolRemark))
                {
                    return transferinDao.Edit(transferIn);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }

        //省外转学
        public void SetOutSystemTransferStudentStatus(Student student, int abnormalId)
        {
            // abnormalId is a transfer-in id here: callers pass either TransferInAbnormalId or the
            // transfer-in's own id. The student passed in is changed and saved only when that
            // transfer-in has EnableSelectClass set; otherwise nothing happens.
            if (this.CheckAudit(abnormalId))
            {
                student.Status = 54;
                StudentHelper studentHelper = new StudentHelper();
                studentHelper.EditEntity(student);
            }
        }
        /// <summary>
        /// After a successful audit and save, the paired transfer-in decides the follow-up. When
        /// the transfer-out is marked IsOutSystemTransferIn and not IsOutSystemTransferOut, only
        /// the status step runs, and true is returned even if CheckAudit kept it from changing
        /// anything. Otherwise the student is queued for a class once the transfer-in's
        /// EnableSelectClass is set, and the queueing result becomes the return value. When the
        /// flag is not set, true is returned; AuditTransferIn performs the same check on its side.
        /// </summary>
        bool ITransferManager.AuditTransferOut(int abnormalId, int auditAccountId, bool agree, string auditRemark)
        {
            try
            {
                ITransferOutDao transferoutDao = DaoHelper.DaoFactory.GetTransferOutDao();

                TransferOut transferOut = transferoutDao.GetEntity(abnormalId);
                if (transferOut.Audit(auditAccountId, agree, auditRemark))
                {
                    if (transferoutDao.Edit(transferOut))
                    {
                        if ((transferOut.IsOutSystemTransferIn == true) && (transferOut.IsOutSystemTransferOut == false))
                        {
                            this.SetOutSystemTransferStudentStatus(transferOut.Student, transferOut.TransferInAbnormalId);
                            return true;
                        }
                        if (CheckAudit(transferOut.TransferInAbnormalId))
                        {
                            return AddWaitingAssignClass(transferOut.TransferInAbnormalId);
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }
        /// <summary>
        /// Only the transfer-out audit is reverted, saving only when CancelAudit returns true. The
        /// paired transfer-in and any waiting-class entry are not touched here.
        /// </summary>
        bool ITransferManager.CancelTransferOutAudit(int abnormalId)
        {
            try
            {
                ITransferOutDao transferoutDao = DaoHelper.DaoFactory.GetTransferOutDao();

                TransferOut transferOut = transferoutDao.GetEntity(abnormalId);
                if (transferOut.CancelAudit())
                {
                    return transferoutDao.Edit(transferOut);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }
        /// <summary>
        /// Mirrors AuditTransferOut from the transfer-in side. abnormalId is itself the transfer-in
        /// id, and the out-of-system test reads IsOutSystemTransferOut through the loaded
        /// TransferOut.
        /// </summary>
        bool ITransferManager.AuditTransferIn(int abnormalId, int auditAccountId, bool agree, string auditRemark)
        {
            try
            {
                ITransferInDao transferinDao = DaoHelper.DaoFactory.GetTransferInDao();

                TransferIn transferIn = transferinDao.GetEntity(abnormalId);
                if (transferIn.Audit(auditAccountId, agree, auditRemark))
                {
                    if (transferinDao.Edit(transferIn))
                    {
                        if ((transferIn.IsOutSystemTransferIn == true) && (transferIn.TransferOut.IsOutSystemTransferOut == false))
                        {
                            this.SetOutSystemTransferStudentStatus(transferIn.Student, abnormalId);
                            return true;
                        }
                        if (CheckAudit(abnormalId))
                        {
                            return AddWaitingAssignClass(abnormalId);
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }
        /// <summary>
        /// Reverts only the transfer-in audit, saving only when CancelAudit returns true.
        /// </summary>
        bool ITransferManager.CancelTransferInAudit(int abnormalId)
        {
            try
            {
                ITransferInDao transferinDao = DaoHelper.DaoFactory.GetTransferInDao();

                TransferIn transferIn = transferinDao.GetEntity(abnormalId);
                if (transferIn.CancelAudit())
                {
                    return transferinDao.Edit(transferIn);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }
        /// <summary>
        /// Returns the stored transfer-in's EnableSelectClass. Nothing is caught here, so a failed
        /// load propagates; the audit methods call it inside their own try blocks.
        /// </summary>
        public bool CheckAudit(int abnormalId)
        {
            ITransferInDao transferinDao = DaoHelper.DaoFactory.GetTransferInDao();
            TransferIn tIn = transferinDao.GetEntity(abnormalId);
            return (tIn.EnableSelectClass) ? true : false;
        }


        /// <summary>
        /// Prepares a transferred student for placement at the destination school. It clears the
        /// student's class, assigns a student code from the enrolling grade, saves the student,
        /// then adds a waiting-assign-class entry. It returns false without saving the student when
        /// no enrolling grade of the school matches the grade chosen below. Exceptions are logged
        /// and also give false.
        /// </summary>
        public bool AddWaitingAssignClass(int abnormalId)
        {
            try
            {
                ITransferInDao transferinDao = DaoHelper.DaoFactory.GetTransferInDao();
                TransferIn transferIn = transferinDao.GetEntity(abnormalId);

                StudentHelper studentHelper = new StudentHelper();


                //将转入的学生的班级ID设置为Null
                Model.SchoolRoll.Student student = studentHelper.GetEntityFromID(transferIn.Student.StudentId, null);
                // Only this loaded copy changes here; it is saved together with the new student
                // code further down.
                student.Class = null;
                //学校年级
                ISchoolDao dao = DaoHelper.DaoFactory.GetSchoolDao();
                ISchoolingGradeDao schoolingGradeDao = DaoHelper.DaoFactory.GetSchoolingGradeDao();
                SchoolInfo school = dao.GetSchool(transferIn.SchoolId);
                int enrollingGradeId = 0;
                IList<GradeInfo> grades = school.GetEnrollGrades();
                SchoolingGrade oldSchoolGrade = schoolingGradeDao.GetSchoolingGradeByClassId(transferIn.TransferOut.OriginClassId);
                int gradeTypeId = 0;
                // The condition is true only when IsOutSystemTransferIn is not true and the
                // transfer-out's IsOutSystemTransferOut is not false; then the grade stored on the
                // transfer-in is used. In every other case, for example when both flags are false,
                // the grade of the student's origin class is used.
                if (!(transferIn.IsOutSystemTransferIn == true || transferIn.TransferOut.IsOutSystemTransferOut == false))
                {
                    gradeTypeId = transferIn.SchoolingGradeId;
                }
                else
                {
                    gradeTypeId = oldSchoolGrade.SchoolingGradeId;
                }
                // Keeps the last enrolling grade whose schooling grade matches. With enroll grades
                // (GradeId 11, SchoolingGradeId 3) and (12, 4) and gradeTypeId 4, enrollingGradeId
                // becomes 12. Staying at 0 means no match.
                foreach (GradeInfo gi in grades)
                {
                    if (gi.SchoolingGrade.SchoolingGradeId == gradeTypeId)
                    {
                        enrollingGradeId = gi.GradeId;
                    }
                }
                if (enrollingGradeId == 0)
                {
                    return false;
                }
                // The code depends on the destination school's enrolling grade and the student's
                // sex code, so it must come after the grade lookup.
                student.StudentCode = StudentCodeHelperFactory.GetStudentCodeHelper().GetStudentCode(enrollingGradeId, student.SexType.SexTypeCode);
                studentHelper.EditEntity(student);
                WaitingAssignClass waitingAssignClass = new Model.DTO.SchoolRoll.WaitingAssignClass();
                waitingAssignClass.AbnormalId = transferIn.AbnormalId;

                // The queue entry takes the transfer-in's SchoolingGradeId even when the match
                // above used the origin class's grade.
                waitingAssignClass.SchoolingGradeId = transferIn.SchoolingGradeId;

                waitingAssignClass.OrgId = transferIn.SchoolId;
                waitingAssignClass.WaitingAssignClassType = WaitingAssignClass.AssignClassType.TransferIn;
                waitingAssignClass.StudentId = transferIn.StudentId;

                // The entry is keyed by student, school and the TransferIn type, which
                // SelectTransferInClass uses to find and remove it.
                IWaitAssginClassManger waitingManager = new WaitAssginClassManger();
                waitingManager.AddWaitingAssignClass(waitingAssignClass);
                return true;
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }
        /// <summary>
        /// Completes a transfer-in by placing the student in classId. It needs the waiting entry
        /// added by AddWaitingAssignClass and rejects a class from another schooling grade when the
        /// grade check applies. After TransferIn.SelectClass succeeds, it updates the student,
        /// student source, waiting queue, class history and any outside-student application. It
        /// returns false when a precondition fails or an exception is logged.
        /// </summary>
        bool ITransferManager.SelectTransferInClass(int abnormalId, int classId)
        {
            try
            {
                ITransferInDao transferinDao = DaoHelper.DaoFactory.GetTransferInDao();
                TransferIn transferIn = transferinDao.GetEntity(abnormalId);
                IWaitingAssignClassDao waitingAssignClassDao = DaoHelper.DaoFactory.GetWaitingAssignClassDao();
                WaitingAssignClass waitingAssignClass = waitingAssignClassDao.GetWaitingAssignForStudentId(transferIn.StudentId, (byte)WaitingAssignClass.AssignClassType.TransferIn);
                if (waitingAssignClass == null)
                {
                    return false;
                }
                ISchoolingGradeDao schoolingGradeDao = DaoHelper.DaoFactory.GetSchoolingGradeDao();
                // The grade check runs only when the transfer type is not OtherSystemTransfer and
                // the student loaded with the transfer-in still has a class. For example, an
                // origin class in grade 3 and a chosen class in grade 4 return false before
                // anything is saved.
                if (!(transferIn.TransferType == TransferType.OtherSystemTransfer || !transferIn.Student.Class.HasValue))
                {
                    //选定的班级对应的年级必须和转出的学生就读的班级对应的年级相同
                    SchoolingGrade originSchoolingGrade = schoolingGradeDao.GetSchoolingGradeByClassId(transferIn.Student.Class.Value);
                    SchoolingGrade selectedSchoolingGrade = schoolingGradeDao.GetSchoolingGradeByClassId(classId);
                    if (selectedSchoolingGrade.SchoolingGradeId != originSchoolingGrade.SchoolingGradeId)
                    {
                        return false;
                    }
                }
                // Every write below happens only after SelectClass accepts the class; a false
                // result leaves all records unchanged.
                if (transferIn.SelectClass(classId))
                {
                    StudentHelper studentHelper = new StudentHelper();
                    Model.SchoolRoll.Student student = studentHelper.GetEntityFromID(transferIn.Student.StudentId, null);
                    student.Class = classId;

                    // The student's origin code and IsAreaStudent are overwritten on every class
                    // selection, whatever they held before.
                    student.StudentOrigin = new Model.DataCode.StudentOrigin("2", "借读");
                    student.IsAreaStudent = false;
                    studentHelper.EditEntity(student);

                    StudentSourceHelper studentSourceHelper = new StudentSourceHelper();
                    var source = studentSourceHelper.GetEntityByID(transferIn.Student.StudentId);
                    // A student with no source record gets a new one filled from the transfer. An
                    // existing record only has its entrance mode replaced and keeps its other
                    // fields.
                    if (source == null)
                    {
                        StudentSource studentSource = new StudentSource();
                        studentSource.Student = transferIn.Student;
                        studentSource.StudentId = transferIn.Student.StudentId;
                        studentSource.EnrollingMode = new Model.DataCode.EnrollingMode("1", "走读");
                        studentSource.EntranceMode = new Model.DataCode.EntranceMode("4", "外校转入");
                        studentSource.OldSchoolName = transferIn.TransferOut.OriginSchoolName;
                        studentSource.SourceRegion = "450100";
                        studentSource.StudentOrigin = new Model.DataCode.StudentOrigin("2", "借读");
                        studentSourceHelper.NewEntity(studentSource);
                    }
                    else
                    {
                        source.EntranceMode = new Model.DataCode.EntranceMode("4", "外校转入");
                        studentSourceHelper.EditEntity(source);
                    }

                    // The removal request is built from student, school and type instead of
                    // reusing the entry found above.
                    IWaitAssginClassManger waitingManager = new WaitAssginClassManger();
                    WaitingAssignClass waitingClass = new WaitingAssignClass();
                    waitingClass.StudentId = transferIn.StudentId;
                    waitingClass.OrgId = transferIn.SchoolId;
                    waitingClass.WaitingAssignClassType = WaitingAssignClass.AssignClassType.TransferIn;
                    waitingManager.RemoveWaitingAssignClass(waitingClass);
                    // History is logged with the reloaded student, which already carries the new
                    // class.
                    IStudentClassHistoryManager historyManager = new StudentClassHistoryManager();
                    historyManager.LogClassHistroy(student, classId);
                    // This save's result does not change the return value, which is true once
                    // SelectClass has succeeded and no exception occurred.
                    transferinDao.Edit(transferIn);
                    IOutsideStudentApplyDao outsideApplyDao = DaoHelper.DaoFactory.GetOutsideStudentApplyDao();
                    OutsideStudentApply outsideStudentApply = outsideApplyDao.GetEntity(student.StudentId);
                    // A pending outside-student application under the same student id is removed
                    // when one exists.
                    if (outsideStudentApply != null)
                    {
                        outsideApplyDao.Remove(outsideStudentApply);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return false;
            }
        }
        /// <summary>
        /// Exceptions are logged and turned into null, so a null result also covers a failed load.
        /// </summary>
        TransferOut ITransferManager.GetTransferOut(int abnormalId)
        {
            try
            {
                return DaoHelper.DaoFactory.GetTransferOutDao().GetEntity(abnormalId);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return null;
            }
        }
        /// <summary>
        /// Explicit interface members are reachable only through the interface, hence the cast of
        /// this to ITransferManager before calling FindTransferOuts.
        /// </summary>
        List<TransferOut> ITransferManager.GetTransferOutsBySchoolId(int schoolId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.SchoolId = schoolId;
            return ((ITransferManager)this).FindTransferOuts(criteria);
        }
        List<TransferOut> ITransferManager.GetTransferOutsByAuditAccountId(int accountId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.AuditAccountId = accountId;
            return ((ITransferManager)this).FindTransferOuts(criteria);
        }
        /// <summary>
        /// A null result here means the query threw and was logged, as distinct from a list the DAO
        /// returns.
        /// </summary>
        List<TransferOut> ITransferManager.FindTransferOuts(AbnormalProcessCriteria criteria)
        {
            try
            {

                return DaoHelper.DaoFactory.GetTransferOutDao().FindEntities(criteria);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);

                return null;
            }
        }
        TransferIn ITransferManager.GetTransferIn(int abnormalId)
        {
            try
            {
                return DaoHelper.DaoFactory.GetTransferInDao().GetEntity(abnormalId);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);

                return null;
            }
        }
        /// <summary>
        /// Same pattern as the transfer-out queries: a criteria object with one field set, passed
        /// through the interface to FindTransferIns.
        /// </summary>
        List<TransferIn> ITransferManager.GetTransferInsBySchoolId(int schoolId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.SchoolId = schoolId;
            return ((ITransferManager)this).FindTransferIns(criteria);
        }

        List<TransferIn> ITransferManager.GetTransferInsByAuditAccountId(int accountId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.AuditAccountId = accountId;
            return ((ITransferManager)this).FindTransferIns(criteria);
        }
        List<TransferIn> ITransferManager.FindTransferIns(AbnormalProcessCriteria criteria)
        {
            try
            {

                return DaoHelper.DaoFactory.GetTransferInDao().FindEntities(criteria);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);

                return null;
            }
        }

        /// <summary>
        /// 沿转出、转入学校的上级机构逐级向上查找,
        /// 确定转出和转入各自的审核机构Id
        /// </summary>
        /// <param name="transferOut"></param>
        /// <param name="transferIn"></param>
        private void FillAuditOrgId(TransferOut transferOut, TransferIn transferIn)
        {
            ICityOrgDao orgDao = DaoHelper.DaoFactory.GetCityOrgDao();
            //存放要审核的顶头上级的可能Id列表
            IList<int> topChildOfOutOrgIdList = new List<int>();
            // Each chain starts at the school's parent, not the school itself. Each list records
            // every id its side has visited, so a meeting is found even when the two sides reach
            // the shared org after different numbers of steps.
            int outChildOrgId = orgDao.GetCityOrg(transferOut.SchoolId).ParentOrgId;
            topChildOfOutOrgIdList.Add(outChildOrgId);

            IList<int> topChildOfInOrgIdList = new List<int>();
            int inChildOrgId = orgDao.GetCityOrg(transferIn.SchoolId).ParentOrgId;
            topChildOfInOrgIdList.Add(inChildOrgId);

            IList<int> topCityOrgIdList = this.GetTopCityOrgIdList();

            // The loop ends only when the chains meet or both current ids are in the top list, so
            // every parent chain must reach an id from GetTopCityOrgIdList. Example: the out
            // school sits under X under D, the in school under Y under D, and D is a child of the
            // root. Pass one finds no meeting and neither side at the top, so out and in both
            // become D. Pass two finds D in the in list, so both audit ids are D.
            while (true)
            {
                //当Id列表有交集时
                if (topChildOfInOrgIdList.Contains(outChildOrgId))
                {
                    inChildOrgId = outChildOrgId;
                    break;
                }
                //当Id列表有交集时
                if (topChildOfOutOrgIdList.Contains(inChildOrgId))
                {
                    outChildOrgId = inChildOrgId;
                    break;
                }
                //当转出转入学校的上级都已到达顶级机构时
                if (topCityOrgIdList.Contains(outChildOrgId) && topCityOrgIdList.Contains(inChildOrgId))
                {
                    break;
                }
                // A side already at the top stops moving while the other keeps climbing, so a
                // shorter chain waits for the longer one to meet it.
                if (!topCityOrgIdList.Contains(outChildOrgId))
                {
                    outChildOrgId = orgDao.GetCityOrg(outChildOrgId).ParentOrgId;
                    topChildOfOutOrgIdList.Add(outChildOrgId);
                }
                if (!topCityOrgIdList.Contains(inChildOrgId))
                {
                    inChildOrgId = orgDao.GetCityOrg(inChildOrgId).ParentOrgId;
                    topChildOfInOrgIdList.Add(inChildOrgId);
                }
            }

            transferOut.AuditOrgId = outChildOrgId;
            transferIn.AuditOrgId = inChildOrgId;
        }

        private IList<int> GetTopCityOrgIdList()
        {
            // The top set is the EduOrgId org plus its direct children only. int.Parse throws if
            // the EduOrgId setting is missing or not a number; neither this method nor
            // FillAuditOrgId catches that, and ApplyTransferOut logs it and returns null.
            int eduOrgId = int.Parse(ConfigurationManager.AppSettings["EduOrgId"]);
            CityOrgInfo rootOrg = Srm.BLL.DataInterface.DaoHelper.DaoFactory.GetCityOrgDao().GetCityOrg(eduOrgId);
            IList<int> cityOrgIdList = new List<int>();
            cityOrgIdList.Add(rootOrg.OrgId);
            foreach (CityOrgInfo org in rootOrg.ChildrenOrg)
            {
                cityOrgIdList.Add(org.OrgId);
            }
            return cityOrgIdList;
        }
    }
}
