using System;

using Srm.Model.DTO.Org;

namespace Srm.BLL.Org
{
    /// <summary>
    /// Education-level organisations are added and edited as CityOrgInfo records.
    /// </summary>
    public interface IEducationManager
    {
        Boolean AddEducation(CityOrgInfo cityOrg);

        Boolean EditEducation(CityOrgInfo cityOrg);

        Boolean RemoveCityOrg(CityOrgInfo cityOrg);
    }
}
