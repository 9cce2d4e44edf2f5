/*
 * Read-only storage contract for application kinds: fetch one by id, or fetch the full list.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.Authority;

namespace Srm.BLL.DataInterface.Authority
{
    public interface IApplicationKindDao
    {
        ApplicationKindInfo GetApplicationKind(Int32 appId);

        List<ApplicationKindInfo> GetAllApplicationKinds();
    }
}
