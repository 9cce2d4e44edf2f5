/*
 * Storage contract for city organizations: add, edit, remove, fetch by org id, search by criteria
 * and set a status byte.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.Org;

namespace Srm.BLL.DataInterface.Org
{
    public interface ICityOrgDao
    {
        CityOrgInfo AddCityOrg(CityOrgInfo cityOrg);

        Boolean EditCityOrg(CityOrgInfo cityOrg);

        Boolean RemoveCityOrg(CityOrgInfo cityOrg);

        CityOrgInfo GetCityOrg(Int32 orgId);

        List<CityOrgInfo> FindCityOrgs(CityOrgCriteria cityOrgCriteria);

        /// <summary>
        /// Changes the status of the org named by orgId without passing a full CityOrgInfo.
        /// </summary>
        Boolean SetCityOrgStatus(Int32 orgId, Byte status);
    }
}
