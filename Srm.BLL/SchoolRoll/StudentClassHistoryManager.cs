/*
 * Records and reads the history of a student's class assignments through the student-class-history
 * DAO, which is fetched anew on each call. Failures are logged and returned as false or null.
 */
using System;
using System.Collections.Generic;

using Gxi.Log;

using Srm.Model.SchoolRoll;
using Srm.Model.DTO.SchoolRoll;

using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.SchoolRoll
{
    public class StudentClassHistoryManager : IStudentClassHistoryManager
    {
        #region 属性变量

        private LogHelper logHelper = new LogHelper(typeof(StudentClassHistoryManager));

        #endregion
        #region IStudentClassHistoryManager Members

        bool IStudentClassHistoryManager.LogClassHistroy(Student student, int classId)
        {
            try
            {
                // The history entry is built from the student and the target class id; the
                // entity's constructor decides which fields it captures.
                StudentClassHistory studentClassHistory = new StudentClassHistory(student, classId);

                DataInterface.DaoHelper.DaoFactory.GetStudentClassHistoryDao().Add(studentClassHistory);

                // Success is reported whenever Add returns without throwing.
                return true;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }


        StudentClassHistory IStudentClassHistoryManager.GetStudentClassHistory(int historyId)
        {
            try
            {
                return DataInterface.DaoHelper.DaoFactory.GetStudentClassHistoryDao().GetEntity(historyId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the DAO's list as is, or null on failure, so callers must tell null apart from
        /// an empty list.
        /// </summary>
        List<Srm.Model.DTO.SchoolRoll.StudentClassHistory> IStudentClassHistoryManager.
            GetStudentClassHistoriesByStudentId(string studentId)
        {
            try
            {
                return DataInterface.DaoHelper.DaoFactory.
                    GetStudentClassHistoryDao().GetStudentClassHistoriesByStudentId(studentId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }


        #endregion
    }
}
