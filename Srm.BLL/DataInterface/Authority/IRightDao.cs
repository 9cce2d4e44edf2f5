/*
 * Storage for rights built on the generic DAO, adding lookups of rights by module id and of
 * org-type rights by account id.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.Authority;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.Authority
{
    public interface IRightDao : IGenericDao<RightInfo, Int32>
    {       
        List<RightInfo> GetRightsByModuleId(Int32 _moduleId);

        List<RightInfo> GetOrgTypeRightByAccountId(Int32 AccountId);
    }
}
