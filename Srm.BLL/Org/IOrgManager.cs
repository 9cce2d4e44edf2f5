/*
 * City organization contract: add, edit, remove, fetch by id and search by criteria, plus
 * GetTowTierCityOrg and GetSchoolUpCityOrg, which also start from an org id.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.Org;

namespace Srm.BLL.Org
{
    public interface IOrgManager
    {
        CityOrgInfo AddCityOrg(CityOrgInfo cityOrg);

        Boolean EditCityOrg(CityOrgInfo cityOrg);

        Boolean RemoveCityOrg(CityOrgInfo cityOrg);

        CityOrgInfo GetCityOrg(Int32 orgId);

        CityOrgInfo GetTowTierCityOrg(Int32 orgId);

        /// <summary>
        /// schoolingLengthCode is nullable, so a caller may pass no schooling length.
        /// </summary>
        CityOrgInfo GetSchoolUpCityOrg(Int32 orgId,Byte? schoolingLengthCode);

        List<CityOrgInfo> FindCityOrgs(CityOrgCriteria cityOrgCriteria);
    }
}
