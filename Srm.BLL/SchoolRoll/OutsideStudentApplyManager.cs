/*
 * Records, removes and lists outside student applications by passing each call to a DAO from
 * DaoFactory, logging any exception and returning null or false. Adding stamps the application
 * time itself before saving.
 */
using Gxi.Log;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.SchoolRoll;
using System;
using System.Collections.Generic;

namespace Srm.BLL.SchoolRoll
{

    public class OutsideStudentApplyManager : IOutsideStudentApplyManager
    {
        private LogHelper logHelper = new LogHelper(typeof(OutsideStudentApplyManager));
            #region IOutsideStudentApplyManager 成员
        OutsideStudentApply IOutsideStudentApplyManager.AddOutsideStudentApply(OutsideStudentApply outsideStudentApply)
        {
            try
            {
                // Any ApplyDateTime set by the caller is overwritten with the local time of the
                // machine running this code, and the change stays on the caller's object even if
                // the save fails.
                outsideStudentApply.ApplyDateTime = System.DateTime.Now;
                return DaoFactory.GetOutsideStudentApplyDao().Add(outsideStudentApply);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }
        bool IOutsideStudentApplyManager.RemoveOutsideStudentApply(OutsideStudentApply outsideStudentApply)
        {
            try
            {
                return DaoFactory.GetOutsideStudentApplyDao().Remove(outsideStudentApply);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        List<OutsideStudentApply> IOutsideStudentApplyManager.GetOutsideStudentAppliesByOrgId(int orgId)
        {
            try
            {
                return DaoFactory.GetOutsideStudentApplyDao().GetOutsideStudentAppliesByOrgId(orgId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                // A failure yields null rather than an empty list.
                return null;
            }
        }
        #endregion
    }
}
