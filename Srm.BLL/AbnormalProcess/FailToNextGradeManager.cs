/*
 * Manages applications for a student to repeat a grade: creating, editing, cancelling, auditing
 * and querying them, with records stored and loaded through the DAO from
 * DaoFactory.GetFailToNextGradeDao. When an application is created it gets a target class, either
 * the one supplied or one derived from the student's current class, and its audit organisation,
 * origin class and schooling grade are filled in before it is stored. Cancel and audit load the
 * stored record and let the record's own Cancel or Audit decide whether the change is allowed,
 * saving only when it is. An agreed audit also moves the student into the target class with a new
 * student code. Exceptions are logged and turned into null or false results.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.AbnormalProcess;
using Srm.BLL.DataInterface.DaoHelper;
using Gxi.Log;
using Srm.BLL.DataInterface.Authority;
using Srm.Model.DataCode;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// The public operations are explicit implementations of IFailToNextGradeManager, so they can
    /// only be called through that interface type.
    /// </summary>
    public class FailToNextGradeManager : IFailToNextGradeManager
    {
        private LogHelper logHelper = new LogHelper(typeof(FailToNextGradeManager));

        #region IFailToNextGradeManager 成员

        /// <summary>
        /// Returns the stored application, or null when the student already has an unfinished
        /// abnormal process, when no target class can be found, or when any step throws.
        /// </summary>
        Srm.Model.DTO.AbnormalProcess.FailToNextGrade IFailToNextGradeManager.ApplyFailToNextGrade(Srm.Model.DTO.AbnormalProcess.FailToNextGrade abnormalProcess)
        {
            try
            {
                if (AbnormalProcessHelper.HasNotFinishAbnormalProcess(abnormalProcess.StudentId))
                    return null;
                // With no target class given, the target is derived from the student's current
                // class; the student is reloaded by StudentId first when the attached object has
                // no class, since GetDegradeClassId needs Class.Value.
                if (abnormalProcess.ClassId == null)
                {
                    if (abnormalProcess.Student.Class == null)
                    {
                        SchoolRoll.StudentHelper studentHelper = new SchoolRoll.StudentHelper();
                        abnormalProcess.Student = studentHelper.GetEntityFromID(abnormalProcess.Student.StudentId, null);
                    }
                    int? degradeClassId = AbnormalProcessHelper.GetDegradeClassId(abnormalProcess.Student.Class.Value);
                    // The exception is caught below, so the caller receives null and the message
                    // reaches only the log.
                    if (degradeClassId == null)
                        throw new Exception("找不到合适的班级进行留级！");
                    else
                        abnormalProcess.ClassId = degradeClassId;
                }
                // These fills run before Add so that the stored row carries the audit
                // organisation, origin class and schooling grade.
                FillAuditOrgId(abnormalProcess);
                Srm.BLL.AbnormalProcess.AbnormalProcessHelper.FillOriginClassId(abnormalProcess);
                Srm.BLL.AbnormalProcess.AbnormalProcessHelper.FillSchoolingGradeId(abnormalProcess);
                Srm.BLL.DataInterface.AbnormalProcess.IFailToNextGradeDao failToNextGradeDao = DaoFactory.GetFailToNextGradeDao();
                failToNextGradeDao.Add(abnormalProcess);

                // The result is the record read back by AbnormalId after Add, not the object that
                // was passed in.
                return failToNextGradeDao.GetEntity( abnormalProcess.AbnormalId );
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, true);
                return null;
            }
        }

        /// <summary>
        /// Saves the given application as it is, without the checks or derived fields that
        /// ApplyFailToNextGrade adds; returns false on exception.
        /// </summary>
        bool IFailToNextGradeManager.EditFailToNextGrade(Srm.Model.DTO.AbnormalProcess.FailToNextGrade abnormalProcess)
        {
            try
            {
                Srm.BLL.DataInterface.AbnormalProcess.IFailToNextGradeDao failToNextGradeDao = DaoFactory.GetFailToNextGradeDao();
                return failToNextGradeDao.Edit(abnormalProcess);
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, true);
                return false;
            }
        }


        /// <summary>
        /// Cancel on the loaded record decides whether cancelling is allowed; the record is written
        /// back only when Cancel returns true.
        /// </summary>
        bool IFailToNextGradeManager.CancelFailToNextGrade(int abnormalId)
        {
            try
            {
                Srm.BLL.DataInterface.AbnormalProcess.IFailToNextGradeDao failToNextGradeDao = DaoFactory.GetFailToNextGradeDao();
                Srm.Model.DTO.AbnormalProcess.FailToNextGrade failToNextGrade = failToNextGradeDao.GetEntity(abnormalId);
                if (failToNextGrade.Cancel())
                {
                    return failToNextGradeDao.Edit(failToNextGrade);
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, true);
                return false;
            }
        }

        bool IFailToNextGradeManager.AuditFailToNextGrade(int abnormalId, int auditAccountId, bool agree, string auditRemark)
        {
            try
            {
                Srm.BLL.DataInterface.AbnormalProcess.IFailToNextGradeDao failToNextGradeDao = DaoFactory.GetFailToNextGradeDao();
                Srm.Model.DTO.AbnormalProcess.FailToNextGrade failToNextGrade = failToNextGradeDao.GetEntity(abnormalId);
                // Audit receives the auditor, the decision and the remark and returns whether the
                // audit may go ahead; when it returns false nothing is saved and the result is
                // false.
                if (failToNextGrade.Audit(auditAccountId, agree, auditRemark))
                {
                    // Only an agreed audit changes the student: the class is set to the target,
                    // and a new code is generated from the target class's grade and the student's
                    // sex. For example, a target class in grade 5 gives GetStudentCode(5,
                    // sexCode).
                    if (agree)
                    {
                        Srm.BLL.SchoolRoll.StudentHelper helper = new Srm.BLL.SchoolRoll.StudentHelper();
                        Srm.Model.SchoolRoll.Student student = helper.GetEntityFromID(failToNextGrade.Student.StudentId, null);
                        student.Class = failToNextGrade.ClassId.Value;
                        Srm.BLL.DataInterface.Org.IClassDao classDao = DaoFactory.GetClassDao();
                        int gradeId = classDao.GetClass(failToNextGrade.ClassId.Value).GradeId;
                        student.StudentCode = Srm.BLL.SchoolRoll.StudentCodeHelperFactory.GetStudentCodeHelper().GetStudentCode(gradeId, student.SexType.SexTypeCode);
                        helper.EditEntity(student);

                        Srm.BLL.SchoolRoll.IStudentClassHistoryManager schr =
                            new Srm.BLL.SchoolRoll.StudentClassHistoryManager();
                        schr.LogClassHistroy(student, failToNextGrade.ClassId.Value);
                    }
                    // The result is that of saving the audit. The student update and the
                    // class-history entry are separate writes, so a failure part way leaves the
                    // earlier ones in place.
                    return failToNextGradeDao.Edit(failToNextGrade);
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, true);
                return false;
            }
        }

        Srm.Model.DTO.AbnormalProcess.FailToNextGrade IFailToNextGradeManager.GetFailToNextGrade(int abnormalId)
        {
            try
            {
                Srm.BLL.DataInterface.AbnormalProcess.IFailToNextGradeDao failToNextGradeDao = DaoFactory.GetFailToNextGradeDao();
                return failToNextGradeDao.GetEntity(abnormalId);
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, true);
                return null;
            }
        }

        List<Srm.Model.DTO.AbnormalProcess.FailToNextGrade> IFailToNextGradeManager.GetFailToNextGradesBySchoolId(int schoolId)
        {
            // Builds criteria with only SchoolId set and delegates to FindFailToNextGrades; the
            // cast is needed because that method is an explicit interface implementation.
            Srm.Model.DTO.AbnormalProcess.AbnormalProcessCriteria criteria =
                new Srm.Model.DTO.AbnormalProcess.AbnormalProcessCriteria();
            criteria.SchoolId = schoolId;
            return ((IFailToNextGradeManager)this).FindFailToNextGrades(criteria);

        }

        List<Srm.Model.DTO.AbnormalProcess.FailToNextGrade> IFailToNextGradeManager.GetFailToNextGradesByAuditAcountId(int accountId)
        {
            // Same as the school lookup, but filtering on AuditAccountId.
            Srm.Model.DTO.AbnormalProcess.AbnormalProcessCriteria criteria =
                new Srm.Model.DTO.AbnormalProcess.AbnormalProcessCriteria();
            criteria.AuditAccountId = accountId;
            return ((IFailToNextGradeManager)this).FindFailToNextGrades(criteria);
        }

        List<Srm.Model.DTO.AbnormalProcess.FailToNextGrade>
           IFailToNextGradeManager.FindFailToNextGrades(Srm.Model.DTO.AbnormalProcess.AbnormalProcessCriteria criteria)
        {
            try
            {
                Srm.BLL.DataInterface.AbnormalProcess.IFailToNextGradeDao failToNextGradeDao = DaoFactory.GetFailToNextGradeDao();
                // Errors are not raised to callers; a null list signals a failed query.
                return failToNextGradeDao.FindEntities(criteria);
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, true);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Sets the audit organisation to the parent organisation of the city org record for the
        /// application's SchoolId, and expects that record to exist.
        /// </summary>
        private void FillAuditOrgId(Srm.Model.DTO.AbnormalProcess.FailToNextGrade abnormalProcess)
        {
            Srm.Model.DTO.Org.CityOrgInfo cityOrgInfo = DaoFactory.GetCityOrgDao().GetCityOrg(abnormalProcess.SchoolId);
            abnormalProcess.AuditOrgId = cityOrgInfo.ParentOrgId;
        }
    }
}
