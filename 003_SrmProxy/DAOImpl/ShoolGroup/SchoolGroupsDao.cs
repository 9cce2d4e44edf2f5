using System;
using System.Collections.Generic;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.ShoolGroup;
using Srm.Model.DTO;
using Srm.Model.DTO.ShoolGroups;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.ShoolGroup
{
    /// <summary>
    /// School groups; SchoolCount is the number of the group's relations (ShoolGroupsView).
    /// </summary>
    public class SchoolGroupsDao : GenericDao<ShoolGroups, int>, ISchoolGroupsDao
    {
        /// <summary>
        /// By SchoolGroupsCriteria: the groups of AccountId (0 for any).
        /// </summary>
        public override List<ShoolGroups> FindEntities(ICriteria criteria)
        {
            SchoolGroupsCriteria c = (SchoolGroupsCriteria)criteria;
            if (c.AccountId == 0)
            {
                return GetAllEntities();
            }
            return (List<ShoolGroups>)broker.FindAll(new ParamInfo { Name = "AccountId", Value = c.AccountId });
        }

        /// <summary>
        /// Clears the groups and their relations to schools.
        /// </summary>
        public override Boolean RemoveAll()
        {
            SrmDatabase.Execute("DELETE FROM SchoolGroupsRelation; DELETE FROM ShoolGroups");
            return true;
        }
    }
}
