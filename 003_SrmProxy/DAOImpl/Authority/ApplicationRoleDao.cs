/*
 * Writes and reads roles and keeps the RoleRight links in step with each role's Rights list. Add
 * and edit first write the ApplicationRole row and then replace all of that role's RoleRight rows.
 * Remove deletes the RoleRight and AccountRole links before the role row. Reads go through Find,
 * which maps each joined row and then loads that role's rights with one more query per role
 * through RightDao.GetRightsOfRole.
 */
using System.Collections.Generic;
using System.Data;

using Srm.BLL.DataInterface.Authority;
using Srm.Model.DTO.Authority;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Authority
{
    /// <summary>
    /// Roles (table ApplicationRole) with their kind and rights; the rights are stored as RoleRight
    /// rows together with the role.
    /// </summary>
    public class ApplicationRoleDao : IApplicationRoleDao
    {
        private const string Select = "SELECT r.RoleId, r.RoleName, r.OrgTypeCode, r.RoleType, k.AppId, k.AppName"
            + " FROM ApplicationRole r LEFT JOIN ApplicationKind k ON k.AppId = r.ApplicationKindId";

        public ApplicationRoleInfo AddApplicationRole(ApplicationRoleInfo applicationRole)
        {
            // Insert's result becomes RoleId before SaveRights runs, because the RoleRight rows
            // are keyed by that new id.
            applicationRole.RoleId = SrmDatabase.Insert("INSERT INTO ApplicationRole (RoleName, OrgTypeCode, RoleType, ApplicationKindId)"
                + " VALUES (@RoleName, @OrgTypeCode, @RoleType, @AppId)", Parameters(applicationRole));
            SaveRights(applicationRole);
            return applicationRole;
        }

        public bool EditApplicationRole(ApplicationRoleInfo applicationRole)
        {
            // The count is only the number of role rows updated; the rights are replaced even when
            // it is 0.
            int count = SrmDatabase.Execute("UPDATE ApplicationRole SET RoleName = @RoleName, OrgTypeCode = @OrgTypeCode, RoleType = @RoleType,"
                + " ApplicationKindId = @AppId WHERE RoleId = @RoleId", Parameters(applicationRole));
            SaveRights(applicationRole);
            return count > 0;
        }

        /// <summary>
        /// Removes the role with its rights and its links to accounts.
        /// </summary>
        public bool RemoveApplicationRole(ApplicationRoleInfo applicationRole)
        {
            // The link rows go first, so no RoleRight or AccountRole row is left pointing at a
            // role id that has been deleted.
            SrmDatabase.Execute("DELETE FROM RoleRight WHERE RoleId = @RoleId; DELETE FROM AccountRole WHERE RoleId = @RoleId",
                "@RoleId", applicationRole.RoleId);
            // This is true only when a role row with that id existed.
            return SrmDatabase.Execute("DELETE FROM ApplicationRole WHERE RoleId = @RoleId", "@RoleId", applicationRole.RoleId) > 0;
        }

        public ApplicationRoleInfo GetApplicationRole(int roleId)
        {
            List<ApplicationRoleInfo> list = Find(" WHERE r.RoleId = @RoleId", "@RoleId", roleId);
            return list.Count == 0 ? null : list[0];
        }

        public List<ApplicationRoleInfo> GetAllApplicationRoles()
        {
            return Find("");
        }

        /// <summary>
        /// The roles that AccountRole links to the account.
        /// </summary>
        internal static List<ApplicationRoleInfo> GetRolesOfAccount(int accountId)
        {
            // The subquery limits the roles to those with an AccountRole row for the account; a
            // role linked twice still appears once.
            return Find(" WHERE r.RoleId IN (SELECT RoleId FROM AccountRole WHERE AccountId = @AccountId)", "@AccountId", accountId);
        }

        private static void SaveRights(ApplicationRoleInfo role)
        {
            // Deleting and then reinserting makes the save a full replacement: a right left out of
            // Rights loses its link, and a null Rights list removes every link of the role.
            SrmDatabase.Execute("DELETE FROM RoleRight WHERE RoleId = @RoleId", "@RoleId", role.RoleId);
            foreach (RightInfo right in role.Rights ?? new List<RightInfo>())
            {
                // OR IGNORE makes SQLite skip a row that breaks a constraint instead of failing
                // the whole save.
                SrmDatabase.Execute("INSERT OR IGNORE INTO RoleRight (RoleId, RightId) VALUES (@RoleId, @RightId)",
                    "@RoleId", role.RoleId, "@RightId", right.RightId);
            }
        }

        private static object[] Parameters(ApplicationRoleInfo role)
        {
            // Names and values alternate. The (object)null cast lets both branches of the
            // conditional share a type, so a role without a kind sends null for @AppId.
            return new object[] { "@RoleId", role.RoleId, "@RoleName", role.RoleName, "@OrgTypeCode", role.OrgTypeCode,
                "@RoleType", role.RoleType, "@AppId", role.ApplicationKind == null ? (object)null : role.ApplicationKind.AppId };
        }

        private static List<ApplicationRoleInfo> Find(string where, params object[] nameValuePairs)
        {
            List<ApplicationRoleInfo> list = new List<ApplicationRoleInfo>();
            foreach (DataRow row in SrmDatabase.Query(Select + where + " ORDER BY r.RoleId", nameValuePairs).Rows)
            {
                ApplicationRoleInfo role = new ApplicationRoleInfo();
                role.RoleId = (int)SrmDatabase.ToInt(row["RoleId"]);
                role.RoleName = SrmDatabase.ToStr(row["RoleName"]);
                // A null column stays null here, since the nullable int is cast to a nullable
                // byte.
                role.OrgTypeCode = (byte?)SrmDatabase.ToInt(row["OrgTypeCode"]);
                role.RoleType = (byte?)SrmDatabase.ToInt(row["RoleType"]);
                role.ApplicationKind = ApplicationKindDao.From(row);
                // This is one extra query per role, so the number of queries grows with the number
                // of roles read.
                role.Rights = RightDao.GetRightsOfRole(role.RoleId);
                list.Add(role);
            }
            return list;
        }
    }
}
