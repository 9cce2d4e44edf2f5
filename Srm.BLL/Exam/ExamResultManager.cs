/*
 * Saves, removes and looks up student exam results through the explicit interface implementation.
 * The two lookup methods each set one criteria field and pass the criteria to
 * FindStudentExamResults, so all searches share its error handling. Every method gets a fresh DAO
 * from the factory inside its try block.
 */
using System;
using System.Collections.Generic;

using Castle.DynamicProxy;
using Gxi.Log;

using Srm.Model.DTO.Exam;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Exam;


namespace Srm.BLL.Exam
{
    /// <summary>
    /// Thin exception-catching layer over the exam result DAO. Failures are logged and give false
    /// or null.
    /// </summary>
    public class ExamResultManager : IExamResultManager
    {
        LogHelper _logHelper = new LogHelper(typeof(ExamResultManager));

        #region IExamResultManager Members

        bool IExamResultManager.SaveStudentExamResults(List<StudentExamResult> studentExamResults)
        {
            try
            {
                // The DAO is fetched inside the try, so a failure in the factory is also logged
                // and reported as false instead of thrown.
                IStudentExamResultDao studentExamResultDao = DaoFactory.GetStudentExamResultDao();
                return studentExamResultDao.SaveStudentExamResults(studentExamResults);
            }
            catch(Exception ex)
            {
                _logHelper.Log(ex, true);
                return false;
            }
        }

        bool IExamResultManager.RemoveStudentExamResult(StudentExamResult studentExamResult)
        {
            try
            {
                IStudentExamResultDao studentExamResultDao = DaoFactory.GetStudentExamResultDao();
                return studentExamResultDao.Remove(studentExamResult);
            }
            catch (Exception ex)
            {
                _logHelper.Log(ex, true);
                // False can mean either a logged exception or a false result from the DAO's
                // Remove.
                return false;
            }
        }

        List<StudentExamResult> IExamResultManager.GetStudentExamResultByStudentId(string studentId)
        {
            // Only StudentId is set on the criteria, so the other criteria fields keep their
            // defaults.
            ExamResultCriteria criteria = new ExamResultCriteria();
            criteria.StudentId = studentId;

            // The call goes through the interface because the method is implemented explicitly.
            return ((IExamResultManager)this).FindStudentExamResults(criteria);
        }

        List<StudentExamResult> IExamResultManager.GetStudentExamResultByExamId(int examId)
        {
            ExamResultCriteria criteria = new ExamResultCriteria();
            // Same pattern as the lookup by student, with ExamId as the only criterion.
            criteria.ExamId = examId;

            return ((IExamResultManager)this).FindStudentExamResults(criteria);
        }

        List<StudentExamResult> IExamResultManager.FindStudentExamResults(ExamResultCriteria criteria)
        {
            try
            {
                IStudentExamResultDao studentExamResultDao = DaoFactory.GetStudentExamResultDao();
                return studentExamResultDao.FindEntities(criteria);
            }
            catch (Exception ex)
            {
                _logHelper.Log(ex, true);
                // Null here means the search failed, so callers should check for it before
                // iterating.
                return null;
            }
        }

        #endregion
    }
}
