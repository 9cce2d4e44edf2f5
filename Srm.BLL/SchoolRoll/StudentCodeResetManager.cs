/*
 * Handles the student-code reset state of a grade through the DAO from DaoFactory. Every operation
 * logs an exception with the flag set to true and returns false. Lock and Unlock report true
 * whenever the DAO call does not throw. Reset runs only when the resetable check passes, and then
 * it clears both student-code caches for the grade.
 */
using System;
using Srm.BLL.DataInterface.DaoHelper;

namespace Srm.BLL.SchoolRoll
{
    public class StudentCodeResetManager : IStudentCodeResetManager
    {
        Gxi.Log.LogHelper logHelper = new Gxi.Log.LogHelper(typeof(StudentCodeResetManager));

        #region IStudentCodeResetManager 成员

        bool IStudentCodeResetManager.IfStudentCodeResetable(int gradeId)
        {
            try
            {
                return DaoFactory.GetStudentCodeResetDao().IfStudentCodeResetable(gradeId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool IStudentCodeResetManager.LockStudentCodeResetable(int gradeId)
        {
            try
            {
                // The DAO call returns nothing that is used here, so success means only that no
                // exception was thrown.
                DaoFactory.GetStudentCodeResetDao().LockStudentCodeResetable(gradeId);
                return true;
            }
            catch (Exception ex)
            {

                logHelper.Log(ex, true);
                return false;
            }
        }

        bool IStudentCodeResetManager.UnlockStudentCodeResetable(int gradeId)
        {
            try
            {
                DaoFactory.GetStudentCodeResetDao().UnlockStudentCodeResetable(gradeId);
                return true;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool IStudentCodeResetManager.ResetStudentCode(int gradeId)
        {
            try
            {
                // A cast to the interface is needed because these members are explicit
                // implementations. A failure inside the check is caught there and reads as false,
                // so no reset happens.
                if (((IStudentCodeResetManager)this).IfStudentCodeResetable(gradeId))
                {
                    DaoFactory.GetStudentCodeResetDao().ResetStudentCode(gradeId);
                    // Both caches are cleared only after the DAO reset, so the code helper stops
                    // serving codes cached for the grade before the reset.
                    StudentCodeHelperFactory.GetStudentCodeHelper().ClearStudentCodeCache(gradeId);
                    StudentCodeHelperFactory.GetStudentCodeHelper().ClearInnerStudentCodeCache(gradeId);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {

                logHelper.Log(ex, true);
                return false;
            } 
        }

        #endregion
    }
}
