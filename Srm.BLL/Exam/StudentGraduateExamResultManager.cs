/*
 * Saves a batch of student graduate exam results by passing each one, in list order, to the exam
 * result DAO's Edit method. An exception from any item is logged and rethrown, and nothing here
 * undoes the items already edited.
 */
using System;
using System.Collections.Generic;

using Gxi.Log;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.SchoolRoll;
using Srm.Model.DTO.Exam;
using Srm.BLL.DataInterface.Exam;
using Srm.BLL.DataInterface.Generic;
using Gxi.Orm.EntityBroker;

namespace Srm.BLL.Exam
{
    /// <summary>
    /// 学生考试成绩管理类
    /// </summary>
    public class StudentGraduateExamResultManager : IStudentGraduateExamResultManager
    {
        private LogHelper _logHelper = new LogHelper(typeof(StudentGraduateExamResult));

        /// <summary>
        /// 保存学生考试成绩
        /// </summary>
        /// <param name="studentGraduateExamResults"></param>
        public void SaveStudentGraduateExamResultManager(List<StudentGraduateExamResult> studentGraduateExamResults)
        {
            try
            {
                foreach(var studentGraduateExamResult in studentGraduateExamResults)
                {
                    IStudentGraduateExamResultDao dao = DaoFactory.GetStudentGraduateExamResultDao();
                    dao.Edit(studentGraduateExamResult);
                }
            }
            catch (Exception exp)
            {
                _logHelper.Log(exp, true);
                // A bare throw keeps the original stack trace, so callers still see the real
                // failure after it is logged.
                throw;
            }
        }
    }
}
