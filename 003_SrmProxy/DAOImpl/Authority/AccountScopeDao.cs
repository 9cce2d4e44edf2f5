/*
 * Stores account scopes and reads them back with the names of their city org and schooling length.
 * Writes bind values through Parameters, and every read goes through Find. GetScopesOfAccount is
 * the entry point AccountDao uses to load an account's scopes.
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
    /// Account scopes (table AccountScope): a schooling length and/or a city org, each optional.
    /// </summary>
    public class AccountScopeDao : IAccountScopeDao
    {
        /// <summary>
        /// Left joins keep scopes whose org or schooling length is missing; the related name
        /// columns then read as null.
        /// </summary>
        private const string Select = "SELECT s.ScopeId, s.AccountId, s.CityOrgId, o.OrgName, s.SchoolingLengthCode, l.CodeName,"
            + " l.SetSchoolingLength, l.EntranceAge FROM AccountScope s"
            + " LEFT JOIN CityOrg o ON o.OrgId = s.CityOrgId"
            + " LEFT JOIN SchoolingLength l ON l.SchoolingLengthCode = s.SchoolingLengthCode";

        public AccountScopeInfo AddAccountScope(AccountScopeInfo accountScope)
        {
            // The new key from SrmDatabase.Insert is written back to ScopeId.
            accountScope.ScopeId = SrmDatabase.Insert("INSERT INTO AccountScope (SchoolingLengthCode, CityOrgId, AccountId)"
                + " VALUES (@SchoolingLengthCode, @CityOrgId, @AccountId)", Parameters(accountScope));
            return accountScope;
        }

        public bool EditAccountScope(AccountScopeInfo accountScope)
        {
            // AccountId is in the SET list, so an edit can move the scope to another account.
            // Returns false when no row has this ScopeId.
            return SrmDatabase.Execute("UPDATE AccountScope SET SchoolingLengthCode = @SchoolingLengthCode, CityOrgId = @CityOrgId,"
                + " AccountId = @AccountId WHERE ScopeId = @ScopeId", Parameters(accountScope)) > 0;
        }

        public bool RemoveAccountScope(AccountScopeInfo accountScope)
        {
            // Deletes by ScopeId alone and returns false when nothing was removed.
            return SrmDatabase.Execute("DELETE FROM AccountScope WHERE ScopeId = @ScopeId", "@ScopeId", accountScope.ScopeId) > 0;
        }

        public AccountScopeInfo GetAccountScope(int scopeId)
        {
            List<AccountScopeInfo> list = Find(" WHERE s.ScopeId = @ScopeId", "@ScopeId", scopeId);
            // Returns null when no scope has this id.
            return list.Count == 0 ? null : list[0];
        }

        internal static List<AccountScopeInfo> GetScopesOfAccount(int accountId)
        {
            // Results are ordered by ScopeId, and the list is empty when the account has no
            // scopes.
            return Find(" WHERE s.AccountId = @AccountId", "@AccountId", accountId);
        }

        private static object[] Parameters(AccountScopeInfo scope)
        {
            // A missing SchoolingLength or CityOrg stores null in that column.
            return new object[] { "@ScopeId", scope.ScopeId, "@AccountId", scope.AccountId,
                "@SchoolingLengthCode", scope.SchoolingLength == null ? (object)null : scope.SchoolingLength.SchoolingLengthCode,
                "@CityOrgId", scope.CityOrg == null ? (object)null : scope.CityOrg.OrgId };
        }

        private static List<AccountScopeInfo> Find(string where, params object[] nameValuePairs)
        {
            List<AccountScopeInfo> list = new List<AccountScopeInfo>();
            foreach (DataRow row in SrmDatabase.Query(Select + where + " ORDER BY s.ScopeId", nameValuePairs).Rows)
            {
                AccountScopeInfo scope = new AccountScopeInfo();
                scope.ScopeId = (int)SrmDatabase.ToInt(row["ScopeId"]);
                // A null AccountId reads as 0.
                scope.AccountId = SrmDatabase.ToInt(row["AccountId"]) ?? 0;
                // The org and schooling-length objects exist only when their key column is set;
                // the length's SetSchoolingLength and EntranceAge become 0 when null.
                if (!SrmDatabase.IsNull(row["CityOrgId"]))
                {
                    scope.CityOrg = new CityOrgInfo();
                    scope.CityOrg.OrgId = (int)SrmDatabase.ToInt(row["CityOrgId"]);
                    scope.CityOrg.OrgName = SrmDatabase.ToStr(row["OrgName"]);
                }
                if (!SrmDatabase.IsNull(row["SchoolingLengthCode"]))
                {
                    scope.SchoolingLength = new SchoolingLength((byte)SrmDatabase.ToInt(row["SchoolingLengthCode"]), SrmDatabase.ToStr(row["CodeName"]),
                        (byte)(SrmDatabase.ToInt(row["SetSchoolingLength"]) ?? 0), (byte)(SrmDatabase.ToInt(row["EntranceAge"]) ?? 0));
                }
                list.Add(scope);
            }
            return list;
        }
    }
}
