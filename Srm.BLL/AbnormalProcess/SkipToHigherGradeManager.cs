/*
 * Handles skip-grade requests: filing an application, editing it, cancelling it, auditing it and
 * reading records back through the skip-grade DAO. An application is refused while the helper's
 * unfinished-process check is true. If no target class is given, the class the helper returns for
 * the student's current class is used. Before insertion the audit org, origin class and schooling
 * grade are filled in. An agreed audit moves the student into the target class, issues a new
 * student code and logs the class history before the record is saved. Every public method catches
 * all exceptions, logs them and returns null or false instead.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.AbnormalProcess;
using Srm.BLL.SchoolRoll;
using Srm.Model.SchoolRoll;
using Srm.BLL.DataInterface.Org;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 跳级管理接口实现
    /// </summary>
    public class SkipToHigherGradeManager : ISkipToHigherGradeManager
    {
        #region 变量

        Gxi.Log.LogHelper logHelper = new Gxi.Log.LogHelper(typeof(SkipToHigherGradeManager));
        #endregion

        #region ISkipToHigherGradeManager 成员

        /// <summary>
        /// Returns the stored application. It returns null both when the unfinished-process check
        /// is true and when any step throws, so callers get the same result for either case.
        /// </summary>
        SkipToHigherGrade ISkipToHigherGradeManager.ApplySkipToHigherGrade(SkipToHigherGrade abnormalProcess)
        {
            try
            {
                // 检查是否存在未完成异动
                if (AbnormalProcessHelper.HasNotFinishAbnormalProcess(abnormalProcess.StudentId))
                {
                    return null;
                }

                // 没有申报班级，自动晋升到上一级年级（高年级）第一班
                if (abnormalProcess.ClassId == null)
                {
                    // If the class is not loaded, the student is reloaded by ID. If the reloaded
                    // student still has no class, reading Class.Value throws and the catch below
                    // turns that into a logged null.
                    if (abnormalProcess.Student.Class == null)
                    {
                        StudentHelper studentHelper = new StudentHelper();
                        abnormalProcess.Student = studentHelper.GetEntityFromID(abnormalProcess.Student.StudentId, null);
                    }

                    int? classId = AbnormalProcessHelper.GetUpgradeClassId(abnormalProcess.Student.Class.Value);
                    if (classId == null)
                    {
                        // This is thrown inside the try, so the message only reaches the log and
                        // the caller gets null.
                        throw new Exception("找不到合适的班级进行跳级！");
                    }

                    abnormalProcess.ClassId = classId;
                }

                // 需要审核
                FillAuditOrgId(abnormalProcess);
                // 申报前班级ID
                AbnormalProcessHelper.FillOriginClassId(abnormalProcess);
                // 审核前学制ID
                AbnormalProcessHelper.FillSchoolingGradeId(abnormalProcess);

                // 添加申报信息
                ISkipToHigherGradeDao skipToHigherGradeDao = DaoFactory.GetSkipToHigherGradeDao();
                // By this point ClassId, AuditOrgId, the origin class and the schooling grade have
                // all been set on abnormalProcess, so the inserted row carries them.
                skipToHigherGradeDao.Add(abnormalProcess);
                // Reads the record back by AbnormalId after Add, so the caller gets what the DAO
                // holds rather than the object that was passed in.
                return skipToHigherGradeDao.GetEntity(abnormalProcess.AbnormalId);

            }
            catch (Exception err)
            {
                this.logHelper.Log(err,true);
                return null;
            }
        }

        /// <summary>
        /// Passes the entity straight to the DAO with no unfinished-process or class checks. False
        /// covers both a refused edit and a logged exception.
        /// </summary>
        bool ISkipToHigherGradeManager.EditSkipToHigherGrade(SkipToHigherGrade abnormalProcess)
        {
            try
            {
                ISkipToHigherGradeDao skipToHigherGradeDao = DaoFactory.GetSkipToHigherGradeDao();
                return skipToHigherGradeDao.Edit(abnormalProcess);
            }
            catch (Exception err)
            {
                this.logHelper.Log(err, true);
                return false;
            }
        }

        bool ISkipToHigherGradeManager.CancelSkipToHigherGrade(int abnormalId)
        {
            try
            {
                ISkipToHigherGradeDao skipToHigherGradeDao = DaoFactory.GetSkipToHigherGradeDao();
                // A missing record makes skipToHigherGrade null, and the NullReferenceException is logged and
                // ends as false.
                SkipToHigherGrade skipToHigherGrade = skipToHigherGradeDao.GetEntity(abnormalId);

                // The entity's own Cancel decides whether the record may be cancelled. Only when
                // it returns true is the changed record written and the DAO's result returned.
                if (skipToHigherGrade.Cancel())
                {
                    return skipToHigherGradeDao.Edit(skipToHigherGrade);
                }

                return false;
            }
            catch (Exception err)
            {
                this.logHelper.Log(err, true);
                return false;
            }
        }
        #region 跳级审核及取消

        /// <summary>
        ///  跳级审核
        /// </summary>
        /// <param name="abnormalId">异动Id</param>
        /// <param name="auditAccountId">审核账号Id</param>
        /// <param name="agree">是否同意</param>
        /// <param name="auditRemark">审核意见</param>
        /// <returns>是否审核成功</returns>
        bool ISkipToHigherGradeManager.AuditSkipToHigherGrade(int abnormalId, int auditAccountId, bool agree, string auditRemark)
        {
            try
            {
                ISkipToHigherGradeDao skipToHigherGradeDao = DaoFactory.GetSkipToHigherGradeDao();
                SkipToHigherGrade skipToHigherGrade = skipToHigherGradeDao.GetEntity(abnormalId);

                // The entity's Audit decides whether the audit applies. When it returns false,
                // nothing is written and false is returned.
                if (skipToHigherGrade.Audit(auditAccountId, agree,auditRemark))
                {
                    if (agree)
                    {
                        // The student is reloaded by ID so that the full record, including
                        // SexType, is available for the new code and the save.
                        StudentHelper stuHelper = new StudentHelper();
                        Student stu = stuHelper.GetEntityFromID(skipToHigherGrade.Student.StudentId, null);
                        stu.Class = skipToHigherGrade.ClassId.Value;
                        IClassDao classDao = DaoFactory.GetClassDao();//根据班级查看年级
                        // The grade is read from the target class, not the student's old class, so
                        // the new student code is generated for the grade the student moves into.
                        int gradeId = classDao.GetClass(skipToHigherGrade.ClassId.Value).GradeId;
                        stu.StudentCode = SchoolRoll.StudentCodeHelperFactory.GetStudentCodeHelper().GetStudentCode(gradeId, stu.SexType.SexTypeCode);//重新生成学生编号
                        stuHelper.EditEntity(stu);
                        //--------------------记录学生班级历史表开始---------------------
                        IStudentClassHistoryManager manager = new StudentClassHistoryManager();
                        // This runs after EditEntity, so the history entry is written once the
                        // student already carries the new class.
                        manager.LogClassHistroy(stu, skipToHigherGrade.ClassId.Value);//更改班级调用存储过程记录历史表
                        //--------------------记录学生班级历史表结束--------------
                    }
                    // The audit record is saved for both an agreement and a rejection.
                    skipToHigherGradeDao.Edit(skipToHigherGrade);
                    return true;
                }
                
                return false;
            }
            catch (Exception err)
            {
                this.logHelper.Log(err, true);
                return false;
            }
        }

        #endregion 

        /// <summary>
        ///  跳级获取
        /// </summary>
        /// <param name="abnormalId">异动Id</param>
        /// <returns>返回跳级类</returns>
        SkipToHigherGrade ISkipToHigherGradeManager.GetSkipToHigherGrade(int abnormalId)
        {
            try
            {
                ISkipToHigherGradeDao skipToHigherGradeDao = DaoFactory.GetSkipToHigherGradeDao();
                return skipToHigherGradeDao.GetEntity(abnormalId);

            }
            catch (Exception err)
            {
                this.logHelper.Log(err, true);
                return null;
            }
        }

        /// <summary>
        ///  跳级学校Id集合获取学校跳级类集合
        /// </summary>
        /// <param name="schoolId">学校Id</param>
        /// <returns>返回学校跳级类集合</returns>
        List<SkipToHigherGrade> ISkipToHigherGradeManager.GetSkipToHigherGradesBySchoolId(int schoolId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.SchoolId = schoolId;

            // Explicit interface members can only be called through the interface, hence the cast.
            // Only SchoolId is set on the criteria.
            return ((ISkipToHigherGradeManager)this).FindSkipToHigherGrades(criteria);
        }

        /// <summary>
        ///  根据审核账号Id集合获取跳级类集合
        /// </summary>
        /// <param name="accountId">审核账号</param>
        /// <returns>返回跳级类集合</returns>
        List<SkipToHigherGrade> ISkipToHigherGradeManager.GetSkipToHigherGradesByAuditAcountId(int accountId)
        {
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.AuditAccountId = accountId;

            // Same pattern as the school query, filtering by the audit account alone.
            return ((ISkipToHigherGradeManager)this).FindSkipToHigherGrades(criteria);
        }

        /// <summary>
        ///  获取跳级类集合
        /// </summary>
        /// <param name="criteria">异动查询类</param>
        /// <returns>返回跳级类集合</returns>
        List<SkipToHigherGrade> ISkipToHigherGradeManager.FindSkipToHigherGrades(AbnormalProcessCriteria criteria)
        {
            try
            {
                ISkipToHigherGradeDao skipToHigherGradeDao = DaoFactory.GetSkipToHigherGradeDao();
                // A failure yields null rather than an empty list, so callers must handle both.
                return skipToHigherGradeDao.FindEntities(criteria);

            }
            catch (Exception err)
            {
                this.logHelper.Log(err, true);
                return null;
            }
        }

        #endregion

        /// <summary>
        /// 填充流程的AuditOrgId ，必须先填充SchoolId
        /// </summary>
        /// <param name="abnormalProcess">跳级信息</param>
        private void FillAuditOrgId(SkipToHigherGrade abnormalProcess)
        {
            // Runs inside ApplySkipToHigherGrade's try, so a missing org or any DAO error ends as
            // a logged null there. The audit org is the parent of the city org found for SchoolId.
            Srm.Model.DTO.Org.CityOrgInfo cityOrgInfo = DaoFactory.GetCityOrgDao().GetCityOrg(abnormalProcess.SchoolId);
            abnormalProcess.AuditOrgId = cityOrgInfo.ParentOrgId;
        }

     }
}
