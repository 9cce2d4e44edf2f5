/*
 * Reads rights joined to their module and to that module's kind in one query. Find maps each row
 * and passes the module part to ApplicationModuleDao.From, which in turn uses
 * ApplicationKindDao.From. The filters choose by id, by module, by an account's org type through
 * RightOrgType, or by role through RoleRight, and each result is ordered by RightId.
 */
using System.Collections.Generic;
using System.Data;

using Srm.BLL.DataInterface.Authority;
using Srm.Model.DTO.Authority;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Authority
{
    /// <summary>
    /// Rights (table "Right") with their module and its kind. The DTO's table is not named after it,
    /// so its reads are SQL.
    /// </summary>
    public class RightDao : GenericDao<RightInfo, int>, IRightDao
    {
        /// <summary>
        /// Right is quoted because RIGHT is an SQL keyword. The two Status columns are aliased
        /// RightStatus and ModuleStatus so that both can be read from the same row.
        /// </summary>
        private const string Select = "SELECT r.RightId, r.RightName, r.Status AS RightStatus, m.ModuleId, m.ModuleName,"
            + " m.Status AS ModuleStatus, k.AppId, k.AppName FROM \"Right\" r"
            + " LEFT JOIN ApplicationModule m ON m.ModuleId = r.ApplicationModuleId"
            + " LEFT JOIN ApplicationKind k ON k.AppId = m.ApplicationKindId";

        public override RightInfo GetEntity(int id)
        {
            // Zero rows gives null, and a matching id gives one right.
            List<RightInfo> list = Find(" WHERE r.RightId = @RightId", "@RightId", id);
            return list.Count == 0 ? null : list[0];
        }

        public override List<RightInfo> GetAllEntities()
        {
            return Find("");
        }

        public List<RightInfo> GetRightsByModuleId(int _moduleId)
        {
            // This matches the right's ApplicationModuleId column; rights with no module never
            // match.
            return Find(" WHERE r.ApplicationModuleId = @ModuleId", "@ModuleId", _moduleId);
        }

        /// <summary>
        /// The rights that RightOrgType links to the account's org type.
        /// </summary>
        public List<RightInfo> GetOrgTypeRightByAccountId(int AccountId)
        {
            // The account is joined to RightOrgType by OrgTypeCode. For example, account 12 with
            // OrgTypeCode 3 gets every right linked to org type 3, and IN returns each right once
            // even when it is linked more than once.
            return Find(" WHERE r.RightId IN (SELECT t.RightId FROM RightOrgType t JOIN Account a ON a.OrgTypeCode = t.OrgTypeCode"
                + " WHERE a.AccountId = @AccountId)", "@AccountId", AccountId);
        }

        /// <summary>
        /// The rights given to a role through RoleRight.
        /// </summary>
        internal static List<RightInfo> GetRightsOfRole(int roleId)
        {
            // Used by ApplicationRoleDao.Find to fill each role's Rights.
            return Find(" WHERE r.RightId IN (SELECT RightId FROM RoleRight WHERE RoleId = @RoleId)", "@RoleId", roleId);
        }

        private static List<RightInfo> Find(string where, params object[] nameValuePairs)
        {
            List<RightInfo> list = new List<RightInfo>();
            foreach (DataRow row in SrmDatabase.Query(Select + where + " ORDER BY r.RightId", nameValuePairs).Rows)
            {
                RightInfo right = new RightInfo();
                right.RightId = (int)SrmDatabase.ToInt(row["RightId"]);
                right.RightName = SrmDatabase.ToStr(row["RightName"]);
                // A null status is stored as 0.
                right.Status = (byte)(SrmDatabase.ToInt(row["RightStatus"]) ?? 0);
                // A right with no module gets a null ApplicationModule, because the LEFT JOIN
                // leaves ModuleId null.
                right.ApplicationModule = ApplicationModuleDao.From(row);
                list.Add(right);
            }
            return list;
        }
    }
}
