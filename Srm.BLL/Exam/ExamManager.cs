/*
 * Wraps the DAOs for grade exams and five-category course design exams behind IExamManager. Each
 * method gets a fresh DAO from DaoFactory, makes one call and returns its result. Any exception is
 * logged through _logHelper and turned into null for object results or false for boolean ones, so
 * nothing propagates to callers. Grade exam queries go through FindGradeExamines, which the
 * by-grade lookup reuses with a one-field criteria.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.Generic;
using Srm.Model.DTO.Exam;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Exam;

namespace Srm.BLL.Exam
{
    /// <summary>
    /// 考核管理接口实现
    /// </summary>
    public class ExamManager : IExamManager

    
    {
        #region 变量

        /// <summary>
        /// 日志记录
        /// </summary>
        private Gxi.Log.LogHelper _logHelper = new Gxi.Log.LogHelper(typeof(ExamManager));
        
        #endregion

        #region IExamManager 成员

        /// <summary>
        /// 年级考核年纪考核增加
        /// </summary>
        /// <param name="gradeExamine">年级考核类</param>
        /// <returns>返回年级考核类</returns>
        GradeExamine IExamManager.AddGradeExamine(GradeExamine gradeExamine)
        {
            try
            {
                IGradeExamineDao gradeExamineDao = DaoFactory.GetGradeExamineDao();
                // The value Add returns is not used here; the exam is looked up again on the next
                // line.
                gradeExamineDao.Add(gradeExamine);
                // Reads the row back by ExamId after Add, so the result is the stored exam rather
                // than the argument.
                return gradeExamineDao.GetEntity(gradeExamine.ExamId);
    
            }
            catch (Exception err)
            {
                // Every handler in this class passes true as the second argument to Log.
                this._logHelper.Log(err,true);
                return null;
            }
        }

        /// <summary>
        ///  年级考核年纪考核修改
        /// </summary>
        /// <param name="gradeExamine">年级考核类</param>
        /// <returns>是否修改成功</returns>
        bool IExamManager.EditGradeExamine(GradeExamine gradeExamine)
        {
            try
            {
                IGradeExamineDao gradeExamineDao = DaoFactory.GetGradeExamineDao();
                // False can mean the DAO refused the edit or that an exception was logged.
                return gradeExamineDao.Edit(gradeExamine);

            }
            catch (Exception err)
            {
                this._logHelper.Log(err, true);
                return false;
            }

        }

        /// <summary>
        ///  年级考核年纪考核删除
        /// </summary>
        /// <param name="gradeExamine">年级考核类</param>
        /// <returns>是否删除成功</returns>
        bool IExamManager.RemoveGradeExamine(GradeExamine gradeExamine)
        {
            try
            {
                IGradeExamineDao gradeExamineDao = DaoFactory.GetGradeExamineDao();
                // Removes by the passed object. As with Edit, false covers both a refused delete
                // and a logged failure.
                return gradeExamineDao.Remove(gradeExamine);

            }
            catch (Exception err)
            {
                this._logHelper.Log(err, true);
                return false;
            }

        }

        /// <summary>
        /// 五类课程设计考核增加
        /// </summary>
        /// <param name="examineSubject">五类课程设计考核类</param>
        /// <returns>返回五类课程设计考核类</returns>
        ExamineSubject IExamManager.AddExamineSubject(ExamineSubject examineSubject)
        {
            try
            {
                IExamineSubjectDao examineSubjectDao = DaoFactory.GetExamineSubjectDao();
                // Unlike AddGradeExamine, this returns the DAO's own Add result without re-reading
                // the row.
                return examineSubjectDao.Add(examineSubject);
    
            }
            catch (Exception err)
            {
                this._logHelper.Log(err,true);
                return null;
            }
        }

        /// <summary>
        /// 五类课程设计考核修改
        /// </summary>
        /// <param name="examineSubject">五类课程设计考核类</param>
        /// <returns>是否修改成功</returns>
        bool IExamManager.EditExamineSubject(ExamineSubject examineSubject)
        {
            try
            {
                IExamineSubjectDao examineSubjectDao = DaoFactory.GetExamineSubjectDao();
                // Same pattern as EditGradeExamine, applied to course design exams.
                return examineSubjectDao.Edit(examineSubject);

            }
            catch (Exception err)
            {
                this._logHelper.Log(err, true);
                return false;
            }

        }

        /// <summary>
        /// 五类课程设计考核删除
        /// </summary>
        /// <param name="examineSubject">五类课程设计考核类</param>
        /// <returns>是否删除成功</returns>
        bool IExamManager.RemoveExamineSubject(ExamineSubject examineSubject)
        {
            try
            {
                IExamineSubjectDao examineSubjectDao = DaoFactory.GetExamineSubjectDao();
                // Same pattern as RemoveGradeExamine, applied to course design exams.
                return examineSubjectDao.Remove(examineSubject);

            }
            catch (Exception err)
            {
                this._logHelper.Log(err, true);
                return false;
            }
        }

        /// <summary>
        /// 获取年级考核类
        /// </summary>
        /// <param name="examId">考核类型Id</param>
        /// <returns>返回年级考核类</returns>
        GradeExamine IExamManager.GetGradeExamine(int examId)
        {
            try
            {
                IGradeExamineDao gradeExamineDao = DaoFactory.GetGradeExamineDao();
                // Null here can mean either no matching exam or a logged exception.
                return gradeExamineDao.GetEntity(examId);

            }
            catch (Exception err)
            {
                this._logHelper.Log(err, true);
                return null;
            }
        }

        /// <summary>
        /// 根据年级Id获取年级考核类
        /// </summary>
        /// <param name="gradeId">年级Id</param>
        /// <returns>返回年级考核类列表</returns>
        List<GradeExamine> IExamManager.GetGradeExaminesByGradeId(int gradeId)
        {
            ExamCriteria examCriteria = new ExamCriteria();
            examCriteria.GradeId = gradeId;

            // Explicit interface members are reachable only through the interface, hence the cast.
            // The criteria carries only GradeId.
            return ((IExamManager)this).FindGradeExamines(examCriteria);
        }

        /// <summary>
        /// 查询年纪考核
        /// </summary>
        /// <param name="examCriteria">年级考核类</param>
        /// <returns>返回年级考核类列表</returns>
        List<GradeExamine> IExamManager.FindGradeExamines(ExamCriteria examCriteria)
        {
            try
            {
                IGradeExamineDao gradeExamineDao = DaoFactory.GetGradeExamineDao();
                // On failure the caller receives null, not an empty list.
                return gradeExamineDao.FindEntities(examCriteria);

            }
            catch (Exception err)
            {
                this._logHelper.Log(err,true);
                return null;
            }
        }

        #endregion
    }
}
