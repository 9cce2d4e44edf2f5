/*
 * Reads and writes city orgs with raw SQL and rebuilds them as CityOrgInfo objects. GetCityOrg
 * walks the org's subtree with the recursive Tree query, builds every node through Node, links
 * children to parents and attaches schooling lengths from a second query over the same subtree.
 * Writes share one parameter list from Values. ClassDao and GradeDao use GetNode to read one org
 * without children, and AddUnitOrg to create the org of a new class or grade before inserting it.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Srm.BLL.DataInterface.Org;
using Srm.Model.DataCode;
using Srm.Model.DTO.Org;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Org
{
    /// <summary>
    /// City orgs in the table CityOrg. A read gives the whole subtree below the org (every status),
    /// with the org type on every node, the schooling grade where one is set and the schooling
    /// lengths of schools. ParentOrgId 0 is stored as NULL.
    /// </summary>
    public class CityOrgDao : ICityOrgDao
    {
        private const string Select = "SELECT o.OrgId, o.OrgName, o.Status, o.Comment, o.ParentOrgId, o.CityRegionId, o.OrgTypeCode, "
            + "t.CodeName AS OrgTypeName, o.SchoolingGradeId FROM CityOrg o LEFT JOIN OrgType t ON t.OrgTypeCode = o.OrgTypeCode";

        private const string Tree = "WITH RECURSIVE Tree(OrgId) AS (SELECT @OrgId UNION SELECT c.OrgId FROM CityOrg c JOIN Tree ON c.ParentOrgId = Tree.OrgId) ";

        public CityOrgInfo AddCityOrg(CityOrgInfo cityOrg)
        {
            // NULLIF turns the model's parent 0 into NULL, so a top-level org has no parent link.
            cityOrg.OrgId = SrmDatabase.Insert("INSERT INTO CityOrg (OrgName, Status, Comment, ParentOrgId, CityRegionId, OrgTypeCode, SchoolingGradeId) "
                + "VALUES (@OrgName, @Status, @Comment, NULLIF(@ParentOrgId, 0), @CityRegionId, @OrgTypeCode, @SchoolingGradeId)", Values(cityOrg));
            return cityOrg;
        }

        public Boolean EditCityOrg(CityOrgInfo cityOrg)
        {
            return SrmDatabase.Execute("UPDATE CityOrg SET OrgName = @OrgName, Status = @Status, Comment = @Comment, ParentOrgId = NULLIF(@ParentOrgId, 0), "
                + "CityRegionId = @CityRegionId, OrgTypeCode = @OrgTypeCode, SchoolingGradeId = @SchoolingGradeId WHERE OrgId = @OrgId", Values(cityOrg)) > 0;
        }

        /// <summary>
        /// Like the managers, keeps the row and sets its status to 0.
        /// </summary>
        public Boolean RemoveCityOrg(CityOrgInfo cityOrg)
        {
            return SetCityOrgStatus(cityOrg.OrgId, 0);
        }

        public CityOrgInfo GetCityOrg(Int32 orgId)
        {
            // nodes gives lookup by id for linking. ordered keeps the OrgId order, so each
            // ChildrenOrg list comes out sorted by OrgId.
            Dictionary<int, CityOrgInfo> nodes = new Dictionary<int, CityOrgInfo>();
            List<CityOrgInfo> ordered = new List<CityOrgInfo>();
            foreach (DataRow row in SrmDatabase.Query(Tree + Select + " WHERE o.OrgId IN (SELECT OrgId FROM Tree) ORDER BY o.OrgId", "@OrgId", orgId).Rows)
            {
                CityOrgInfo node = Node(row);
                nodes[node.OrgId] = node;
                ordered.Add(node);
            }
            // Tree returns the seed id even if no CityOrg row has it, so a missing org shows up
            // here as an id absent from the map.
            if (!nodes.ContainsKey(orgId))
            {
                return null;
            }
            foreach (CityOrgInfo node in ordered)
            {
                // The root is skipped so it is never hung under its own parent, which lies outside
                // the subtree, or inside it if ParentOrgId loops. Example: root 10, org 12 under
                // 10 and org 15 under 12 give 12 in 10's ChildrenOrg and 15 in 12's.
                if (node.OrgId != orgId && nodes.ContainsKey(node.ParentOrgId))
                {
                    nodes[node.ParentOrgId].ChildrenOrg.Add(node);
                }
            }
            foreach (DataRow row in SrmDatabase.Query(Tree + SelectSchoolingLength + " WHERE l.OrgId IN (SELECT OrgId FROM Tree) ORDER BY l.SchoolingLengthCode", "@OrgId", orgId).Rows)
            {
                // Every length row belongs to an org of the same subtree, so the lookup finds its
                // node; lengths are added in code order.
                nodes[Convert.ToInt32(row["OrgId"])].SchoolingLengthes.Add(SchoolingLength(row));
            }
            return nodes[orgId];
        }

        public List<CityOrgInfo> FindCityOrgs(CityOrgCriteria cityOrgCriteria)
        {
            string sql = Select;
            // A null criteria or an empty name returns every org of every status; otherwise
            // OrgName must contain the text anywhere.
            if (cityOrgCriteria != null && !string.IsNullOrEmpty(cityOrgCriteria.OrgName))
            {
                sql += " WHERE o.OrgName LIKE '%' || @OrgName || '%'";
            }
            List<CityOrgInfo> list = new List<CityOrgInfo>();
            foreach (DataRow row in SrmDatabase.Query(sql + " ORDER BY o.OrgId", "@OrgName", cityOrgCriteria == null ? null : cityOrgCriteria.OrgName).Rows)
            {
                list.Add(Node(row));
            }
            return list;
        }

        public Boolean SetCityOrgStatus(Int32 orgId, Byte status)
        {
            // Only this row's Status changes and its children keep theirs; false means no row has
            // that id.
            return SrmDatabase.Execute("UPDATE CityOrg SET Status = @Status WHERE OrgId = @OrgId", "@Status", status, "@OrgId", orgId) > 0;
        }

        /// <summary>
        /// The org alone, without its children; null for a null id or a missing row.
        /// </summary>
        internal static CityOrgInfo GetNode(object orgId)
        {
            if (SrmDatabase.IsNull(orgId))
            {
                return null;
            }
            DataTable table = SrmDatabase.Query(Select + " WHERE o.OrgId = @OrgId", "@OrgId", orgId);
            return table.Rows.Count == 0 ? null : Node(table.Rows[0]);
        }

        /// <summary>
        /// Stores the own org of a school, grade or class unless it has an id already: under the
        /// given parent, named as the unit, of the given type, live (status 1), in its parent's region.
        /// </summary>
        internal CityOrgInfo AddUnitOrg(CityOrgInfo cityOrg, int parentOrgId, byte orgTypeCode, string name)
        {
            if (cityOrg == null)
            {
                cityOrg = new CityOrgInfo();
            }
            // An org that has an id is returned as given. For a new org, each field already set is
            // kept and only unset fields get the defaults below.
            if (cityOrg.OrgId != 0)
            {
                return cityOrg;
            }
            if (cityOrg.ParentOrgId == 0)
            {
                cityOrg.ParentOrgId = parentOrgId;
            }
            if (cityOrg.OrgName == null)
            {
                cityOrg.OrgName = name;
            }
            if (cityOrg.OrgType == null)
            {
                cityOrg.OrgType = new OrgType(orgTypeCode, null);
            }
            if (cityOrg.Status == 0)
            {
                cityOrg.Status = 1;
            }
            // The region comes from the parent org's row, and a parent id with no row gives 0.
            // Example: a class under grade org 42, whose row has CityRegionId 7, gets region 7,
            // parent 42, type 5, status 1 and the class name.
            if (cityOrg.CityRegionId == 0)
            {
                cityOrg.CityRegionId = SrmDatabase.ToInt(SrmDatabase.Scalar("SELECT CityRegionId FROM CityOrg WHERE OrgId = @OrgId", "@OrgId", cityOrg.ParentOrgId)) ?? 0;
            }
            return AddCityOrg(cityOrg);
        }

        internal const string SelectSchoolingLength = "SELECT l.OrgId, l.SchoolingLengthCode, s.CodeName, s.SetSchoolingLength, s.EntranceAge "
            + "FROM SchoolScholingLength l LEFT JOIN SchoolingLength s ON s.SchoolingLengthCode = l.SchoolingLengthCode";

        /// <summary>
        /// SchoolingLengthCode comes from the link row. If the left join finds no SchoolingLength
        /// row, length and age read as 0.
        /// </summary>
        internal static SchoolingLength SchoolingLength(DataRow row)
        {
            return new SchoolingLength(Convert.ToByte(row["SchoolingLengthCode"]), SrmDatabase.ToStr(row["CodeName"]),
                (byte)(SrmDatabase.ToInt(row["SetSchoolingLength"]) ?? 0), (byte)(SrmDatabase.ToInt(row["EntranceAge"]) ?? 0));
        }

        private static CityOrgInfo Node(DataRow row)
        {
            CityOrgInfo node = new CityOrgInfo();
            node.OrgId = Convert.ToInt32(row["OrgId"]);
            node.OrgName = SrmDatabase.ToStr(row["OrgName"]);
            node.Status = (byte)(SrmDatabase.ToInt(row["Status"]) ?? 0);
            node.Comment = SrmDatabase.ToStr(row["Comment"]);
            node.ParentOrgId = SrmDatabase.ToInt(row["ParentOrgId"]) ?? 0;
            node.CityRegionId = SrmDatabase.ToInt(row["CityRegionId"]) ?? 0;
            // OrgType stays null when the row has no type code. The type name may still be null
            // when OrgType has no matching row.
            if (!SrmDatabase.IsNull(row["OrgTypeCode"]))
            {
                node.OrgType = new OrgType(Convert.ToByte(row["OrgTypeCode"]), SrmDatabase.ToStr(row["OrgTypeName"]));
            }
            node.SchoolingGrade = SchoolingGradeDao.Find(row["SchoolingGradeId"]);
            return node;
        }

        private static object[] Values(CityOrgInfo cityOrg)
        {
            return new object[]
            {
                "@OrgId", cityOrg.OrgId, "@OrgName", cityOrg.OrgName, "@Status", cityOrg.Status, "@Comment", cityOrg.Comment,
                "@ParentOrgId", cityOrg.ParentOrgId, "@CityRegionId", cityOrg.CityRegionId,
                "@OrgTypeCode", cityOrg.OrgType == null ? null : (object)cityOrg.OrgType.OrgTypeCode,
                "@SchoolingGradeId", cityOrg.SchoolingGrade == null ? null : (object)cityOrg.SchoolingGrade.SchoolingGradeId
            };
        }
    }
}
