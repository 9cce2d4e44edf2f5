/*
 * Passes create, edit, delete and read calls for application roles to the role DAO. Any exception
 * is logged and turned into a failure value: null for methods that return a role or list, false
 * for those that return bool. One DAO instance, taken from DaoFactory when the manager is
 * constructed, serves every call on that manager.
 */
using Gxi.Log;
using Srm.BLL.DataInterface.Authority;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.Authority;
using System;
using System.Collections.Generic;

namespace Srm.BLL.Authority
{
    /// <summary>
    /// 应用角色业务类
    /// </summary>
    public class ApplicationRoleManager : IApplicationRoleManager
    {
        /// <summary>
        /// Logs under this class's type; every catch here passes false as the second argument.
        /// </summary>
        private LogHelper logHelper = new LogHelper(typeof(ApplicationRoleManager));

        private IApplicationRoleDao appRoleDao = DaoFactory.GetApplicationRoleDao();

        #region IApplicationRoleManager 成员
       
        /// <summary>
        /// 添加角色
        /// </summary>
        /// <param name="applicationRole"></param>
        /// <returns></returns>
        public ApplicationRoleInfo AddApplicationRole(ApplicationRoleInfo applicationRole)
        {
            try
            {
               // A null result may come from the DAO or from the exception caught below; the two
               // cases are not told apart.
               return  appRoleDao.AddApplicationRole(applicationRole);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }
        /// <summary>
        /// 修改角色
        /// </summary>
        /// <param name="applicationRole"></param>
        /// <returns></returns>
        public bool EditApplicationRole(ApplicationRoleInfo applicationRole)
        {
            try
            {
                return appRoleDao.EditApplicationRole(applicationRole);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }
        /// <summary>
        /// 删除角色
        /// </summary>
        /// <param name="applicationRole"></param>
        /// <returns></returns>
        public bool RemoveApplicationRole(ApplicationRoleInfo applicationRole)
        {
            try
            {
                return appRoleDao.RemoveApplicationRole(applicationRole);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 获取角色
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public ApplicationRoleInfo GetApplicationRole(int roleId)
        {
            try
            {
               // As with adding, null is returned both after a caught exception and whenever the
               // DAO itself returns null for the id.
               return appRoleDao.GetApplicationRole(roleId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        public List<ApplicationRoleInfo> GetAllApplicationRoles()
        {
            try
            {
                return appRoleDao.GetAllApplicationRoles();
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                // A failure yields null rather than an empty list, so callers must check for null
                // before iterating.
                return null;
            }
        }
        #endregion
    }
}
