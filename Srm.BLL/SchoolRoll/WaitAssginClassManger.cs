/*
 * Queues students for class assignment by passing each call to the waiting-assign-class DAO from
 * DaoFactory, logging any exception and returning null or false. Entries can be added as objects,
 * or built by the DAO from an accepting school and a student id, with or without a schooling grade
 * id. Lookups go either by school and grade or by a sample entry used as the filter.
 */
using Gxi.Log;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.SchoolRoll;
using System;
using System.Collections.Generic;

namespace Srm.BLL.SchoolRoll
{
    public class WaitAssginClassManger:IWaitAssginClassManger
    {
        private LogHelper logHelper = new LogHelper(typeof(WaitAssginClassManger));

			#region IWaitAssginClassManger 成员

        WaitingAssignClass IWaitAssginClassManger.AddWaitingAssignClass(WaitingAssignClass waitingAssginClass)
        {
            try
            {
                return DaoFactory.GetWaitingAssignClassDao().Add(waitingAssginClass);
            }
            catch(Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        bool IWaitAssginClassManger.RemoveWaitingAssignClass(WaitingAssignClass waitingAssginClass)
        {
            try
            {
                return DaoFactory.GetWaitingAssignClassDao().Remove(waitingAssginClass);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        List<WaitingAssignClass> IWaitAssginClassManger.GetWaitingAssClassesBySchoolAndGrade(int orgId, int schoolingGradeId)
        {

            try
            {
                return DaoFactory.GetWaitingAssignClassDao().GetWaitingAssClassesBySchoolAndGrade(orgId,schoolingGradeId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                // Null on failure, not an empty list.
                return null;
            }
        }
        /// <summary>
        /// Differs from AddWaitingAssignClassByStudentId only in also passing a schooling grade id
        /// to the DAO.
        /// </summary>
        bool IWaitAssginClassManger.AddWaitingAssignClassForDistributary(int acceptSchoolId, string studentId, int schoolingGradeId)
        {
            try
            {
                return DaoFactory.GetWaitingAssignClassDao().AddWaitingAssignClassForDistributary(acceptSchoolId, studentId,schoolingGradeId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                // False covers both a DAO refusal and a caught exception.
                return false;
            }
        }

        bool IWaitAssginClassManger.AddWaitingAssignClassByStudentId(int acceptSchoolId, string studentId)
        {
            try
            {
                return DaoFactory.GetWaitingAssignClassDao().AddWaitingAssignClassByStudentId(acceptSchoolId,studentId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Public on the class, unlike the explicit members above; the entry passed in is handed to
        /// the DAO as the search filter.
        /// </summary>
        public List<WaitingAssignClass> FindWaitingAssClasses(WaitingAssignClass waitingAssginClass)
        {
            try
            {
                return DaoFactory.GetWaitingAssignClassDao().FindWaitingAssClasses(waitingAssginClass);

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
