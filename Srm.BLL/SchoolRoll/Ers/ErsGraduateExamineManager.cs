/*
 * Implements the graduate-examine manager interface explicitly, so its methods are reachable only
 * through an IErsGraduateExamineManager reference. Each method gets a DAO from
 * DaoFactory.GetErsGraduateExamineDao and passes the call straight to it. Every method catches any
 * exception, logs it through the shared logger, and returns null or false instead of throwing.
 * Callers therefore cannot tell a failure from a missing record or an unsuccessful edit.
 */
using System;
using System.Collections.Generic;

using Srm.BLL.DataInterface.SchoolRoll.Ers;
using Srm.Model.DTO.SchoolRoll.Ers;

using Srm.BLL.DataInterface.DaoHelper;
namespace Srm.BLL.SchoolRoll.Ers
{
    public class ErsGraduateExamineManager : IErsGraduateExamineManager
    {
        #region Private Fields

        /// <summary>
        /// One logger per manager instance is shared by every method, and each logging call passes
        /// true along with the exception.
        /// </summary>
        private Gxi.Log.LogHelper logHelper = new Gxi.Log.LogHelper(typeof(ErsGraduateExamineManager));
        #endregion

        #region IErsGraduateExamineManager 成员

        ErsGraduateExamine IErsGraduateExamineManager.AddErsGraduateExamine(ErsGraduateExamine ersGraduateExamine)
        {
            try
            {
                IErsGraduateExamineDao dao = DaoFactory.GetErsGraduateExamineDao();
                // Only a null result from Add counts as failure. On success the record is read
                // back by its ExamId, so the caller receives the stored entity rather than the
                // object it passed in.
                if (dao.Add(ersGraduateExamine) != null)
                {
                    return dao.GetEntity(ersGraduateExamine.ExamId);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        bool IErsGraduateExamineManager.EditErsGraduateExamine(ErsGraduateExamine ersGraduateExamine)
        {
            try
            {
                IErsGraduateExamineDao dao = DaoFactory.GetErsGraduateExamineDao();
                return dao.Edit(ersGraduateExamine);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        bool IErsGraduateExamineManager.RemoveErsGraduateExamine(int examId)
        {
            try
            {
                IErsGraduateExamineDao dao = DaoFactory.GetErsGraduateExamineDao();
                // Removal works on an entity, so the id is first resolved to the stored record,
                // which is then handed to Remove.
                ErsGraduateExamine target = dao.GetEntity(examId);
                return dao.Remove(target);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        ErsGraduateExamine IErsGraduateExamineManager.GetErsGraduateExamine(int examId)
        {
            try
            {
                IErsGraduateExamineDao dao = DaoFactory.GetErsGraduateExamineDao();
                return dao.GetEntity(examId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        List<ErsGraduateExamine> IErsGraduateExamineManager.GetErsGraduateExamineByStudentId(string studentId)
        {
            try
            {
                IErsGraduateExamineDao dao = DaoFactory.GetErsGraduateExamineDao();
                // Returns the DAO's list as is. A null result means an exception was logged.
                return dao.GetErsGraduateExamineByStudentId(studentId);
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
