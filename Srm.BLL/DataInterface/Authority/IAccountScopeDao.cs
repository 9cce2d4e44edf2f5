/*
 * Storage contract for account scope records, offering add, edit, remove and lookup by scope id,
 * with no search or list call.
 */
using System;

using Srm.Model.DTO.Authority;

namespace Srm.BLL.DataInterface.Authority
{
    public interface IAccountScopeDao
    {
        AccountScopeInfo AddAccountScope(AccountScopeInfo accountScope);

        Boolean EditAccountScope(AccountScopeInfo accountScope);

        Boolean RemoveAccountScope(AccountScopeInfo accountScope);

        AccountScopeInfo GetAccountScope(Int32 scopeId);
    }
}
