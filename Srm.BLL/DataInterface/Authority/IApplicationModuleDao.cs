/*
 * Storage for application modules that reuses the generic DAO operations and adds a lookup of
 * every module under one application id.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.Authority;

using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.Authority
{
    public interface IApplicationModuleDao:IGenericDao<ApplicationModuleInfo, Int32>
    {
        List<ApplicationModuleInfo> GetApplicationModulesByApplicationId(int applicationId);
    }
}
