/*
 * Storage contract for organization frameworks with add, edit, remove and lookup by framework id,
 * and no search call.
 */
using System;

using Srm.Model.DTO.Org;

namespace Srm.BLL.DataInterface.Org
{
    public interface IOrgFrameworkDao
    {
        OrgFrameworkInfo AddOrgFramework(OrgFrameworkInfo orgFramework);

        Boolean EditOrgFramework(OrgFrameworkInfo orgFramework);

        Boolean RemoveOrgFramework(OrgFrameworkInfo orgFramework);

        OrgFrameworkInfo GetOrgFramework(Int32 frameworkId);
    }
}
