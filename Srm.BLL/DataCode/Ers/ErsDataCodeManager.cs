/*
 * Provides add, edit, remove and lookup for two code tables, family statuses and student types, by
 * passing each call to a data-access object fetched from DaoHelper.DaoFactory on every call. The
 * methods are explicit interface implementations, so they can only be called through an
 * IErsDataCodeManager reference. The logger is the only shared state. Every method catches any
 * exception, logs it, and returns null for object and list results or false for boolean ones, so
 * callers see a failure only as one of those values.
 */
using System;
using System.Collections.Generic;
using Srm.Model.DTO.DataCode.Ers;
using DaoHelper = Srm.BLL.DataInterface.DaoHelper;

namespace Srm.BLL.DataCode.Ers
{
    public class ErsDataCodeManager : IErsDataCodeManager
    {
        /// <summary>
        /// Shared by every catch block below; each passes the caught exception with true as the
        /// second argument.
        /// </summary>
        private Gxi.Log.LogHelper logHelper = new Gxi.Log.LogHelper(typeof(ErsDataCodeManager));

        #region IErsDataCodeManager 成员

        ErsFamilyStatus IErsDataCodeManager.AddErsFamilyStatus(ErsFamilyStatus ersFamilyStatus)
        {
            try
            {
                // Returns whatever the DAO's Add returns; a null here can also mean the add threw
                // and was logged.
                return DaoHelper.DaoFactory.GetErsFamilyStatusDao().Add(ersFamilyStatus);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        bool IErsDataCodeManager.EditErsFamilyStatus(ErsFamilyStatus ersFamilyStatus)
        {
            try
            {
                return DaoHelper.DaoFactory.GetErsFamilyStatusDao().Edit(ersFamilyStatus);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool IErsDataCodeManager.RemoveErsFamilyStatus(string familyStatusCode)
        {
            try
            {
                // Removal is by code: the entity is loaded first and that loaded object is what
                // Remove receives, so both calls use this one DAO instance.
                DataInterface.DataCode.Ers.IErsFamilyStatusDao dao = DaoHelper.DaoFactory.GetErsFamilyStatusDao();
                ErsFamilyStatus ersFamilyStatus = dao.GetEntity(familyStatusCode);
                return dao.Remove(ersFamilyStatus);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        ErsFamilyStatus IErsDataCodeManager.GetErsFamilyStatus(string familyStatusCode)
        {
            try
            {
                return DaoHelper.DaoFactory.GetErsFamilyStatusDao().GetEntity(familyStatusCode);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        List<ErsFamilyStatus> IErsDataCodeManager.GetAllErsFamilyStatuses()
        {
            try
            {
                // The DAO's list is returned unchanged; a null list here means the query threw and
                // was logged.
                return DaoHelper.DaoFactory.GetErsFamilyStatusDao().GetAllEntities();
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        /// <summary>
        /// The student-type methods mirror the family-status ones above, using the student-type DAO
        /// and the same log-and-default error handling.
        /// </summary>
        ErsStudentType IErsDataCodeManager.AddErsStudentType(ErsStudentType ersStudentType)
        {
            try
            {
                return DaoHelper.DaoFactory.GetErsStudentTypeDao().Add(ersStudentType);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        bool IErsDataCodeManager.EditErsStudentType(ErsStudentType ersStudentType)
        {
            try
            {
                return DaoHelper.DaoFactory.GetErsStudentTypeDao().Edit(ersStudentType);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool IErsDataCodeManager.RemoveErsStudentType(string studentTypeCode)
        {
            try
            {
                // As with family statuses, the entity is fetched by its code and then handed to
                // Remove.
                DataInterface.DataCode.Ers.IErsStudentTypeDao dao = DaoHelper.DaoFactory.GetErsStudentTypeDao();
                ErsStudentType ersStudentType = dao.GetEntity(studentTypeCode);
                return dao.Remove(ersStudentType);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        ErsStudentType IErsDataCodeManager.GetErsStudentType(string studentTypeCode)
        {
            try
            {
                return DaoHelper.DaoFactory.GetErsStudentTypeDao().GetEntity(studentTypeCode);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        List<ErsStudentType> IErsDataCodeManager.GetAllErsStudentTypes()
        {
            try
            {
                return DaoHelper.DaoFactory.GetErsStudentTypeDao().GetAllEntities();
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
