using System;

using Srm.Model.DTO.ShoolGroups;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.ShoolGroup
{
    /// <summary>
    /// The DAO of school group relations, keyed by the int group id. It shares its simple name
    /// with the manager interface Srm.BLL.ShoolGroup.ISchoolGroupsRelation.
    /// </summary>
    public interface ISchoolGroupsRelation : IGenericDao<SchoolGroupsRelation, Int32>
    {
    }
}
