/*
 * Storage contract for application roles with add, edit, remove, fetch by role id and one
 * unfiltered list.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.Authority;

namespace Srm.BLL.DataInterface.Authority
{
    public interface IApplicationRoleDao
    {
        /// <summary>
        /// Add returns an ApplicationRoleInfo, while edit and remove report only a Boolean.
        /// </summary>
        ApplicationRoleInfo AddApplicationRole(ApplicationRoleInfo applicationRole);

        Boolean EditApplicationRole(ApplicationRoleInfo applicationRole);

        Boolean RemoveApplicationRole(ApplicationRoleInfo applicationRole);

        ApplicationRoleInfo GetApplicationRole(Int32 roleId);

        List<ApplicationRoleInfo> GetAllApplicationRoles();
    }
}
