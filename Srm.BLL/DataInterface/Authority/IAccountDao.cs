/*
 * Storage contract for account records: add, edit, remove, fetch one by account id or by framework
 * id plus user name, and search by criteria.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.Authority;

namespace Srm.BLL.DataInterface.Authority
{
    public interface IAccountDao
    {
        AccountInfo AddAccount(AccountInfo account);

        Boolean EditAccount(AccountInfo account);

        Boolean RemoveAccount(AccountInfo account);

        AccountInfo GetAccount(Int32 accountId);

        AccountInfo GetAccount(Int32 frameworkId, String userName);

        List<AccountInfo> FindAccouts(AccountCriteria accountCriteria);
    }
}
