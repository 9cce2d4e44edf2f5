/*
 * Reads and writes accounts together with their role links and scopes. Every read goes through
 * Find, which runs the shared Select joined to org type, org framework and city org, builds each
 * account from its row, then queries that account's roles and scopes. Writes bind values through
 * Parameters. SaveRoles replaces the role links as a whole on both add and edit, while scopes are
 * inserted only by AddAccount and are otherwise left to AccountScopeDao. RemoveAccount deletes the
 * links and scopes before the account row.
 */
using System.Collections.Generic;
using System.Data;

using Srm.BLL.DataInterface.Authority;
using Srm.Model.DataCode;
using Srm.Model.DTO.Authority;
using Srm.Model.DTO.Org;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Authority
{
    /// <summary>
    /// Accounts (table Account). An account is read with its org type, org framework, roles (with
    /// their kind and rights) and scopes; its roles are stored as AccountRole rows with it. The
    /// password is kept as given, since the token check compares it in plain text.
    /// </summary>
    public class AccountDao : IAccountDao
    {
        /// <summary>
        /// CityOrg o contributes no columns; it is joined only so that FindAccouts can filter on
        /// its ParentOrgId and OrgName.
        /// </summary>
        private const string Select = "SELECT a.AccountId, a.UserName, a.Password, a.Name, a.MobilePhone, a.Status, a.IdentifyCode,"
            + " a.AccountType, a.OrgTypeCode, t.CodeName AS OrgTypeName, a.OrgFrameworkId, f.FrameworkName, f.CityOrgId, f.ParentOrgFrameworkId"
            + " FROM Account a LEFT JOIN OrgType t ON t.OrgTypeCode = a.OrgTypeCode"
            + " LEFT JOIN OrgFramework f ON f.FrameworkId = a.OrgFrameworkId"
            + " LEFT JOIN CityOrg o ON o.OrgId = f.CityOrgId";

        /// <summary>
        /// Adds the account with its roles and its scopes.
        /// </summary>
        public AccountInfo AddAccount(AccountInfo account)
        {
            // The insert's new key becomes AccountId before roles and scopes are written, because
            // their rows need it.
            account.AccountId = SrmDatabase.Insert("INSERT INTO Account (UserName, Password, Name, MobilePhone, Status, IdentifyCode,"
                + " OrgFrameworkId, OrgTypeCode, AccountType) VALUES (@UserName, @Password, @Name, @MobilePhone, @Status, @IdentifyCode,"
                + " @OrgFrameworkId, @OrgTypeCode, @AccountType)", Parameters(account));
            SaveRoles(account);
            AccountScopeDao scopeDao = new AccountScopeDao();
            // A null scope list adds no scopes; each scope is given the new AccountId, replacing
            // whatever it held.
            foreach (AccountScopeInfo scope in account.AccountScopes ?? new List<AccountScopeInfo>())
            {
                scope.AccountId = account.AccountId;
                scopeDao.AddAccountScope(scope);
            }
            return account;
        }

        /// <summary>
        /// Saves the account and its roles; scopes are edited through the scope DAO.
        /// </summary>
        public bool EditAccount(AccountInfo account)
        {
            // Reuses Parameters, so a missing OrgFramework or OrgType sets that column to null.
            int count = SrmDatabase.Execute("UPDATE Account SET UserName = @UserName, Password = @Password, Name = @Name, MobilePhone = @MobilePhone,"
                + " Status = @Status, IdentifyCode = @IdentifyCode, OrgFrameworkId = @OrgFrameworkId, OrgTypeCode = @OrgTypeCode,"
                + " AccountType = @AccountType WHERE AccountId = @AccountId", Parameters(account));
            // Roles are replaced even when no Account row matched; the result reports only the
            // Account update.
            SaveRoles(account);
            return count > 0;
        }

        public bool RemoveAccount(AccountInfo account)
        {
            // Child rows are deleted first so that no role or scope row is left pointing at a
            // deleted account; the result reflects only the Account delete.
            SrmDatabase.Execute("DELETE FROM AccountRole WHERE AccountId = @AccountId; DELETE FROM AccountScope WHERE AccountId = @AccountId",
                "@AccountId", account.AccountId);
            return SrmDatabase.Execute("DELETE FROM Account WHERE AccountId = @AccountId", "@AccountId", account.AccountId) > 0;
        }

        public AccountInfo GetAccount(int accountId)
        {
            // Returns null when no account has this id.
            List<AccountInfo> list = Find(" WHERE a.AccountId = @AccountId", "@AccountId", accountId);
            return list.Count == 0 ? null : list[0];
        }

        /// <summary>
        /// The account of this user name in this org framework, or null.
        /// </summary>
        public AccountInfo GetAccount(int frameworkId, string userName)
        {
            // The user name must match exactly; if several rows match, Find's ordering returns the
            // lowest AccountId.
            List<AccountInfo> list = Find(" WHERE a.OrgFrameworkId = @FrameworkId AND a.UserName = @UserName",
                "@FrameworkId", frameworkId, "@UserName", userName);
            return list.Count == 0 ? null : list[0];
        }

        /// <summary>
        /// Criteria left at 0 or null are not applied. UserName, Name and OrgName match a part;
        /// OrgId, ParentOrgId and OrgName are those of the account's org (its framework's city org);
        /// CurrentAccountId, the account searching, is left out of the result.
        /// </summary>
        public List<AccountInfo> FindAccouts(AccountCriteria accountCriteria)
        {
            List<string> where = new List<string>();
            List<object> pairs = new List<object>();
            // Each call adds a condition and its pair only when that criterion is set, and the
            // conditions are joined with AND. For example, RoleId 3 with Name "li" gives " WHERE
            // a.AccountId IN (... RoleId = @RoleId) AND a.Name LIKE '%' || @Name || '%'" and the
            // pairs [@RoleId, 3, @Name, "li"].
            Add(where, pairs, accountCriteria.RoleId != 0, "a.AccountId IN (SELECT AccountId FROM AccountRole WHERE RoleId = @RoleId)", "@RoleId", accountCriteria.RoleId);
            // Matches accounts that hold any role of that application kind.
            Add(where, pairs, accountCriteria.AppId != 0, "a.AccountId IN (SELECT ar.AccountId FROM AccountRole ar JOIN ApplicationRole r ON r.RoleId = ar.RoleId"
                + " WHERE r.ApplicationKindId = @AppId)", "@AppId", accountCriteria.AppId);
            Add(where, pairs, accountCriteria.OrgId != 0, "f.CityOrgId = @OrgId", "@OrgId", accountCriteria.OrgId);
            Add(where, pairs, accountCriteria.ParentOrgId != 0, "o.ParentOrgId = @ParentOrgId", "@ParentOrgId", accountCriteria.ParentOrgId);
            Add(where, pairs, !string.IsNullOrEmpty(accountCriteria.OrgName), "o.OrgName LIKE '%' || @OrgName || '%'", "@OrgName", accountCriteria.OrgName);
            Add(where, pairs, !string.IsNullOrEmpty(accountCriteria.UserName), "a.UserName LIKE '%' || @UserName || '%'", "@UserName", accountCriteria.UserName);
            Add(where, pairs, !string.IsNullOrEmpty(accountCriteria.Name), "a.Name LIKE '%' || @Name || '%'", "@Name", accountCriteria.Name);
            Add(where, pairs, accountCriteria.OrgTypeCode != 0, "a.OrgTypeCode = @OrgTypeCode", "@OrgTypeCode", accountCriteria.OrgTypeCode);
            // Matches accounts that have at least one scope of this schooling length.
            Add(where, pairs, accountCriteria.SchoolingLengthCode != 0, "a.AccountId IN (SELECT AccountId FROM AccountScope"
                + " WHERE SchoolingLengthCode = @SchoolingLengthCode)", "@SchoolingLengthCode", accountCriteria.SchoolingLengthCode);
            // Matches accounts whose framework's city org belongs to the school group.
            Add(where, pairs, accountCriteria.ShoolGroupId != 0, "f.CityOrgId IN (SELECT OrgId FROM SchoolGroupsRelation"
                + " WHERE ShoolGroupId = @ShoolGroupId)", "@ShoolGroupId", accountCriteria.ShoolGroupId);
            Add(where, pairs, accountCriteria.CurrentAccountId != 0, "a.AccountId <> @CurrentAccountId", "@CurrentAccountId", accountCriteria.CurrentAccountId);
            // With no criteria the filter is empty, so every account is returned.
            return Find(where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", where), pairs.ToArray());
        }

        private static void Add(List<string> where, List<object> pairs, bool given, string condition, string name, object value)
        {
            if (given)
            {
                where.Add(condition);
                pairs.Add(name);
                pairs.Add(value);
            }
        }

        private static void SaveRoles(AccountInfo account)
        {
            // Deleting and then inserting makes the stored roles equal the given list, and a null
            // list removes them all. OR IGNORE skips a row that would break a constraint instead
            // of failing the statement.
            SrmDatabase.Execute("DELETE FROM AccountRole WHERE AccountId = @AccountId", "@AccountId", account.AccountId);
            foreach (ApplicationRoleInfo role in account.ApplicationRoles ?? new List<ApplicationRoleInfo>())
            {
                SrmDatabase.Execute("INSERT OR IGNORE INTO AccountRole (AccountId, RoleId) VALUES (@AccountId, @RoleId)",
                    "@AccountId", account.AccountId, "@RoleId", role.RoleId);
            }
        }

        private static object[] Parameters(AccountInfo account)
        {
            // Flat name/value pairs for SrmDatabase; a nested object contributes its key, or null
            // when the object is absent.
            return new object[] { "@AccountId", account.AccountId, "@UserName", account.UserName, "@Password", account.Password,
                "@Name", account.Name, "@MobilePhone", account.MobilePhone, "@Status", account.Status, "@IdentifyCode", account.IdentifyCode,
                "@OrgFrameworkId", account.OrgFramework == null ? (object)null : account.OrgFramework.FrameworkId,
                "@OrgTypeCode", account.OrgType == null ? (object)null : account.OrgType.OrgTypeCode, "@AccountType", account.AccountType };
        }

        private static List<AccountInfo> Find(string where, params object[] nameValuePairs)
        {
            List<AccountInfo> list = new List<AccountInfo>();
            foreach (DataRow row in SrmDatabase.Query(Select + where + " ORDER BY a.AccountId", nameValuePairs).Rows)
            {
                AccountInfo account = new AccountInfo();
                account.AccountId = (int)SrmDatabase.ToInt(row["AccountId"]);
                account.UserName = SrmDatabase.ToStr(row["UserName"]);
                account.Password = SrmDatabase.ToStr(row["Password"]);
                account.Name = SrmDatabase.ToStr(row["Name"]);
                account.MobilePhone = SrmDatabase.ToStr(row["MobilePhone"]);
                // A null Status or AccountType reads as 0.
                account.Status = (byte)(SrmDatabase.ToInt(row["Status"]) ?? 0);
                account.IdentifyCode = SrmDatabase.ToStr(row["IdentifyCode"]);
                account.AccountType = (byte)(SrmDatabase.ToInt(row["AccountType"]) ?? 0);
                // OrgType and OrgFramework are built only when their key column is not null. A
                // framework's missing CityOrgId becomes 0, while ParentOrgFrameworkId stays
                // nullable.
                if (!SrmDatabase.IsNull(row["OrgTypeCode"]))
                {
                    account.OrgType = new OrgType((byte)SrmDatabase.ToInt(row["OrgTypeCode"]), SrmDatabase.ToStr(row["OrgTypeName"]));
                }
                if (!SrmDatabase.IsNull(row["OrgFrameworkId"]))
                {
                    account.OrgFramework = new OrgFrameworkInfo();
                    account.OrgFramework.FrameworkId = (int)SrmDatabase.ToInt(row["OrgFrameworkId"]);
                    account.OrgFramework.FrameworkName = SrmDatabase.ToStr(row["FrameworkName"]);
                    account.OrgFramework.CityOrgId = SrmDatabase.ToInt(row["CityOrgId"]) ?? 0;
                    account.OrgFramework.ParentOrgFrameworkId = SrmDatabase.ToInt(row["ParentOrgFrameworkId"]);
                }
                // Each account costs two more queries, run while the list is being built.
                account.ApplicationRoles = ApplicationRoleDao.GetRolesOfAccount(account.AccountId);
                account.AccountScopes = AccountScopeDao.GetScopesOfAccount(account.AccountId);
                list.Add(account);
            }
            return list;
        }
    }
}
