/*
 * Adds, edits, removes and looks up Ehs student records, and each operation uses a DAO fetched
 * from DaoFactory. Every method catches any exception, logs it with the flag set to true, and
 * returns null or false instead of throwing. Callers therefore learn of a failure only through the
 * return value.
 */
using System;

using Gxi.Log;
using Srm.BLL.DataInterface.SchoolRoll.Ehs;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.SchoolRoll.Ehs;

namespace Srm.BLL.SchoolRoll.Ehs
{
    public class EhsStudentManager:IEhsStudentManager
    {
        private readonly LogHelper logHelper=new LogHelper(typeof(EhsStudentManager));


        #region IEhsStudentManager 成员

        EhsStudentInfo IEhsStudentManager.AddEhsStudentInfo(EhsStudentInfo studentInfo)
        {
            try
            {
                IEhsStudentInfoDao ehsStudentInfoDao = DaoFactory.GetEhsStudentInfoDao();
                // The stored record is returned only when Add returns non-null. It is reloaded by
                // the StudentId of the passed object, so after Add that id must identify the saved
                // row.
                if (ehsStudentInfoDao.Add(studentInfo) != null)
                {
                    return ehsStudentInfoDao.GetEntity(studentInfo.StudentId);
                }
                                
                // A null from Add gives the same null as an exception, so callers cannot tell the
                // two cases apart.
                return null;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        bool IEhsStudentManager.EditEhsStudentInfo(EhsStudentInfo studentInfo)
        {
            try
            {
                return DaoFactory.GetEhsStudentInfoDao().Edit(studentInfo);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool IEhsStudentManager.RemoveEhsStudentInfo(string studentId)
        {
            try
            {
                IEhsStudentInfoDao ehsStudentInfoDao = DaoFactory.GetEhsStudentInfoDao();
                // The record is loaded from the store by id first, and the loaded record, not one
                // built from the id alone, is what Remove receives.
                EhsStudentInfo studentInfo=ehsStudentInfoDao.GetEntity(studentId);

                return ehsStudentInfoDao.Remove(studentInfo);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        EhsStudentInfo IEhsStudentManager.GetEhsStudentInfo(string studentId)
        {
            try
            {
                return DaoFactory.GetEhsStudentInfoDao().GetEntity(studentId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        EhsStudentInfo IEhsStudentManager.GetEhsStudentInfoByStudentCode(string studentCode)
        {
            try
            {
                return DaoFactory.GetEhsStudentInfoDao().GetEhsStudentInfoByStudentCode(studentCode);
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
