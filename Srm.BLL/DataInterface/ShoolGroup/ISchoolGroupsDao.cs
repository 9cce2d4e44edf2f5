using System;

using Srm.Model.DTO.ShoolGroups;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.ShoolGroup
{
    /// <summary>
    /// School groups, keyed by int group id; searched with a SchoolGroupsCriteria.
    /// </summary>
    public interface ISchoolGroupsDao : IGenericDao<ShoolGroups, Int32>
    {
    }
}
