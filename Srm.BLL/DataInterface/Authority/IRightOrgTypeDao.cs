using System;

using Srm.Model.DTO.Authority;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.Authority
{
    /// <summary>
    /// Which organisation types hold which rights of an application; the generic operations only.
    /// </summary>
    public interface IRightOrgTypeDao : IGenericDao<RightOrgType, Int32>
    {
    }
}
