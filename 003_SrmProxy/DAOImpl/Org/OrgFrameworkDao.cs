/*
 * Stores, updates, deletes and reads OrgFramework rows through SrmDatabase, passing each statement
 * its values as alternating name/value pairs. Values builds the pairs that both the insert and the
 * update use. A read turns the matching row into an OrgFrameworkInfo with Load, which then queries
 * for the row's children and loads each of them the same way.
 */
using System;
using System.Data;

using Srm.BLL.DataInterface.Org;
using Srm.Model.DTO.Org;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Org
{
    /// <summary>
    /// Org frameworks in the table OrgFramework; a read gives the framework with its subtree.
    /// </summary>
    public class OrgFrameworkDao : IOrgFrameworkDao
    {
        public OrgFrameworkInfo AddOrgFramework(OrgFrameworkInfo orgFramework)
        {
            // Insert's result becomes the entity's FrameworkId, so the returned object carries the
            // new key. The array from Values also holds @FrameworkId, although this statement does
            // not name it.
            orgFramework.FrameworkId = SrmDatabase.Insert("INSERT INTO OrgFramework (FrameworkName, CityOrgId, ParentOrgFrameworkId) "
                + "VALUES (@FrameworkName, @CityOrgId, @ParentOrgFrameworkId)", Values(orgFramework));
            return orgFramework;
        }

        public Boolean EditOrgFramework(OrgFrameworkInfo orgFramework)
        {
            // True when at least one row matched FrameworkId. An id with no stored row gives false
            // and changes nothing.
            return SrmDatabase.Execute("UPDATE OrgFramework SET FrameworkName = @FrameworkName, CityOrgId = @CityOrgId, "
                + "ParentOrgFrameworkId = @ParentOrgFrameworkId WHERE FrameworkId = @FrameworkId", Values(orgFramework)) > 0;
        }

        public Boolean RemoveOrgFramework(OrgFrameworkInfo orgFramework)
        {
            // Only the row with this id is deleted. Rows that name it as their
            // ParentOrgFrameworkId are not touched by this statement.
            return SrmDatabase.Execute("DELETE FROM OrgFramework WHERE FrameworkId = @FrameworkId", "@FrameworkId", orgFramework.FrameworkId) > 0;
        }

        public OrgFrameworkInfo GetOrgFramework(Int32 frameworkId)
        {
            DataTable table = SrmDatabase.Query("SELECT * FROM OrgFramework WHERE FrameworkId = @FrameworkId", "@FrameworkId", frameworkId);
            // Null when the id has no row; otherwise only the first row is loaded.
            return table.Rows.Count == 0 ? null : Load(table.Rows[0]);
        }

        /// <summary>
        /// Issues one child query per loaded framework. A tree of five frameworks takes one query
        /// in GetOrgFramework plus five here.
        /// </summary>
        private static OrgFrameworkInfo Load(DataRow row)
        {
            OrgFrameworkInfo orgFramework = new OrgFrameworkInfo();
            orgFramework.FrameworkId = Convert.ToInt32(row["FrameworkId"]);
            orgFramework.FrameworkName = SrmDatabase.ToStr(row["FrameworkName"]);
            // A null CityOrgId becomes 0, while a null parent stays null in the nullable
            // ParentOrgFrameworkId.
            orgFramework.CityOrgId = SrmDatabase.ToInt(row["CityOrgId"]) ?? 0;
            orgFramework.ParentOrgFrameworkId = SrmDatabase.ToInt(row["ParentOrgFrameworkId"]);
            // Children come back in FrameworkId order and are appended to ChildrenOrgFramework.
            // Each child's own children are filled before the next child is read.
            foreach (DataRow child in SrmDatabase.Query("SELECT * FROM OrgFramework WHERE ParentOrgFrameworkId = @FrameworkId ORDER BY FrameworkId",
                "@FrameworkId", orgFramework.FrameworkId).Rows)
            {
                orgFramework.ChildrenOrgFramework.Add(Load(child));
            }
            return orgFramework;
        }

        /// <summary>
        /// The names here must match the @ parameters in the insert and update text, or those
        /// parameters get no value.
        /// </summary>
        private static object[] Values(OrgFrameworkInfo orgFramework)
        {
            return new object[]
            {
                "@FrameworkId", orgFramework.FrameworkId, "@FrameworkName", orgFramework.FrameworkName,
                "@CityOrgId", orgFramework.CityOrgId, "@ParentOrgFrameworkId", orgFramework.ParentOrgFrameworkId
            };
        }
    }
}
