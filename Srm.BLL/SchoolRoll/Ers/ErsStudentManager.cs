/*
 * Manages ERS student records through the ERS student DAO, fetched from DaoFactory in each method,
 * logging any exception and returning null or false. Adding saves the record and then reads it
 * back by student id. Removal looks the record up by id before deleting it. Both steps therefore
 * depend on StudentId identifying one record.
 */
using Gxi.Log;
using Srm.BLL.DataInterface;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.SchoolRoll.Ers;
using Srm.Model.DTO.SchoolRoll.Ers;
using System;
using System.Collections.Generic;

namespace Srm.BLL.SchoolRoll.Ers
{
    public class ErsStudentManager : IErsStudentManager
    {
        private LogHelper logHelper = new LogHelper(typeof(ErsStudentManager));
        #region IErsStudentManager 成员
        ErsStudentInfo IErsStudentManager.AddErsStudentInfo(ErsStudentInfo studentInfo)
        {
            try
            {
                IErsStudentInfoDao dao = DaoFactory.GetErsStudentInfoDao();
                // A non-null result from Add counts as success; the returned object is then
                // replaced by a fresh read of the stored record.
                if (dao.Add(studentInfo) != null)
                {
                    return dao.GetEntity(studentInfo.StudentId);
                }
                // Null here means the DAO's Add returned null, not that an exception occurred.
                return null;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }
        bool IErsStudentManager.EditErsStudentInfo(ErsStudentInfo studentInfo)
        {
            try
            {
                return DaoFactory.GetErsStudentInfoDao().Edit(studentInfo);
            }
            catch (Exception ex)
            {  
                logHelper.Log(ex, true);
                return false;
            }
        }
        bool IErsStudentManager.RemoveErsStudentInfo(string studentId)
        {
            try
            {
                IErsStudentInfoDao dao = DaoFactory.GetErsStudentInfoDao();
                // Remove takes an entity, so the stored record is loaded first and passed as it
                // is, found or not.
                ErsStudentInfo info = dao.GetEntity(studentId);
                return dao.Remove(info);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }
        ErsStudentInfo IErsStudentManager.GetErsStudentInfo(string studentId)
        {
            try
            {
                return DaoFactory.GetErsStudentInfoDao().GetEntity(studentId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }
        ErsStudentInfo IErsStudentManager.GetErsStudentInfoByStudentCode(string studentCode)
        {
            try
            {
                return DaoFactory.GetErsStudentInfoDao().GetErsStudentInfoByStudentCode(studentCode);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);
                return null;
            }
        }
        #endregion
    }
}
