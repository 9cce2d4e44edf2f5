using System;

using Srm.BLL.DataInterface.ShoolGroup;
using Srm.Model.DTO.ShoolGroups;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.ShoolGroup
{
    /// <summary>
    /// The links of school groups to orgs, one row per (ShoolGroupId, OrgId); GetEntity gives the
    /// group's first link.
    /// </summary>
    public class SchoolGroupsRelationDao : GenericDao<SchoolGroupsRelation, int>, ISchoolGroupsRelation
    {
        /// <summary>
        /// A link has no other fields: Edit keeps it stored.
        /// </summary>
        public override Boolean Edit(SchoolGroupsRelation entity)
        {
            SrmDatabase.Execute("INSERT OR IGNORE INTO SchoolGroupsRelation (ShoolGroupId, OrgId) VALUES (@ShoolGroupId, @OrgId)",
                "@ShoolGroupId", entity.ShoolGroupId, "@OrgId", entity.OrgId);
            return true;
        }

        public override Boolean Remove(SchoolGroupsRelation entity)
        {
            return SrmDatabase.Execute("DELETE FROM SchoolGroupsRelation WHERE ShoolGroupId = @ShoolGroupId AND OrgId = @OrgId",
                "@ShoolGroupId", entity.ShoolGroupId, "@OrgId", entity.OrgId) > 0;
        }
    }
}
