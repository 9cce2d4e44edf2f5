/*
 * Adds, edits, removes and looks up two code tables, graduate types and student types, by passing
 * straight through to a DAO taken from DaoFactory on every call. All methods are explicit
 * implementations of IEhsDataCodeManager, so they can only be called through that interface. Every
 * method catches any exception, logs it through the shared logHelper, and returns null or false
 * instead of throwing, so a caller learns of a failure only from the return value.
 */
using System;
using System.Collections.Generic;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.DataCode.Ehs;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.DataCode.Ehs;
using Gxi.Log;

namespace Srm.BLL.DataCode.Ehs
{
    public class EhsDataCodeManager : IEhsDataCodeManager
    {
        /// <summary>
        /// One logger per manager instance, shared by all methods below; every catch passes true as
        /// the second argument to Log.
        /// </summary>
        readonly LogHelper logHelper = new LogHelper(typeof(EhsDataCodeManager));

        #region IEhsDataCodeManager 成员

        EhsGraduateType IEhsDataCodeManager.AddEhsGraduateType(EhsGraduateType ehsGraduateType)
        {
            try
            {
                return DaoFactory.GetEhsGraduateTypeDao().Add(ehsGraduateType);
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, true);
                // A null here means an exception was logged; the caller cannot tell it apart from
                // a DAO that returned null itself.
                return null;
            }
        }

        bool IEhsDataCodeManager.EditEhsGraduateType(EhsGraduateType ehsGraduateType)
        {
            try
            {
                return DaoFactory.GetEhsGraduateTypeDao().Edit(ehsGraduateType);
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, true);
                return false;
            }
        }

        /// <summary>
        /// Removal is by code: the entity is first loaded with GetEntity and that loaded object is
        /// handed to Remove, both through the same DAO instance.
        /// </summary>
        bool IEhsDataCodeManager.RemoveEhsGraduateType(string graduateTypeCode)
        {
            try
            {
                IEhsGraduateTypeDao dao = DaoFactory.GetEhsGraduateTypeDao();
                EhsGraduateType ehsGraduateType = dao.GetEntity(graduateTypeCode);
                return dao.Remove(ehsGraduateType);
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, true);
                return false;
            }
        }

        EhsGraduateType IEhsDataCodeManager.GetEhsGraduateType(string graduateTypeCode)
        {
            try
            {
                return DaoFactory.GetEhsGraduateTypeDao().GetEntity(graduateTypeCode);
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, true);
                return null;
            }
        }

        List<EhsGraduateType> IEhsDataCodeManager.GetAllEhsGraduateTypes()
        {
            try
            {
                return DaoFactory.GetEhsGraduateTypeDao().GetAllEntities();
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, true);
                // On failure the list comes back as null, not empty, so callers must check for
                // null before iterating.
                return null;
            }
        }


        /// <summary>
        /// The student type methods follow the graduate type ones exactly, using
        /// GetEhsStudentTypeDao instead.
        /// </summary>
        EhsStudentType IEhsDataCodeManager.AddEhsStudentType(EhsStudentType ehsStudentType)
        {
            try
            {
                return DaoFactory.GetEhsStudentTypeDao().Add(ehsStudentType);
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, true);
                return null;
            }
        }

        bool IEhsDataCodeManager.EditEhsStudentType(EhsStudentType ehsStudentType)
        {
            try
            {
                return DaoFactory.GetEhsStudentTypeDao().Edit(ehsStudentType);
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, true);
                return false;
            }
        }

        bool IEhsDataCodeManager.RemoveEhsStudentType(string studentTypeCode)
        {
            try
            {
                IEhsStudentTypeDao dao = DaoFactory.GetEhsStudentTypeDao();
                EhsStudentType ehsStudentType = dao.GetEntity(studentTypeCode);
                // As with graduate types, the record is fetched by code before Remove, and an
                // exception from either call ends in false.
                return dao.Remove(ehsStudentType);
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, true);
                return false;
            }
        }

        EhsStudentType IEhsDataCodeManager.GetEhsStudentType(string studentTypeCode)
        {
            try
            {
                return DaoFactory.GetEhsStudentTypeDao().GetEntity(studentTypeCode);
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, true);
                return null;
            }
        }

        List<EhsStudentType> IEhsDataCodeManager.GetAllEhsStudentTypes()
        {
            try
            {
                return DaoFactory.GetEhsStudentTypeDao().GetAllEntities();
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, true);
                return null;
            }
        }

        #endregion
    }
}
