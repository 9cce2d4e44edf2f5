/*
 * Exposes organisation-framework add, edit, remove and lookup as a thin layer over the
 * org-framework DAO. Each method forwards its argument unchanged and turns any exception into a
 * log entry plus null or false. As a result, callers cannot tell a failure from a DAO that
 * returned null or false.
 */
using System;
using Gxi.Log;
using Srm.Model.DTO.Org;

namespace Srm.BLL.Org
{
    public class OrgFrameworkManager:IOrgFrameworkManager
    {
        #region 属性变量
        private LogHelper logHelper = new LogHelper(typeof(OrgFrameworkManager));
        /// <summary>
        /// The DAO is fetched once per manager instance and shared by all four methods.
        /// </summary>
        private Srm.BLL.DataInterface.Org.IOrgFrameworkDao orgFrameworkDao = Srm.BLL.DataInterface.DaoHelper.DaoFactory.GetOrgFrameworkDao();
        #endregion

        #region 方法

        #region the IOrgFrameworkManager implement

        /// <summary>
        /// The interface members are implemented explicitly, so they can only be called through an
        /// IOrgFrameworkManager reference.
        /// </summary>
        OrgFrameworkInfo IOrgFrameworkManager.AddOrgFramework(OrgFrameworkInfo orgFramework)
        {
            try
            {
                return orgFrameworkDao.AddOrgFramework(orgFramework);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }

        bool IOrgFrameworkManager.EditOrgFramework(OrgFrameworkInfo orgFramework)
        {
            try
            {
                return orgFrameworkDao.EditOrgFramework(orgFramework);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return false;
            }
        }

        bool IOrgFrameworkManager.RemoveOrgFramework(OrgFrameworkInfo orgFramework)
        {
            try
            {
                return orgFrameworkDao.RemoveOrgFramework(orgFramework);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return false;
            }
        }

        OrgFrameworkInfo IOrgFrameworkManager.GetOrgFramework(int frameworkId)
        {
            try
            {
                return orgFrameworkDao.GetOrgFramework(frameworkId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }

        #endregion

        #endregion

    }
}
