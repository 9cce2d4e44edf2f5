using System;

using Srm.Model.DTO.DataCode.Ehs;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.DataCode.Ehs
{
    /// <summary>
    /// Kindergarten graduation type codes, keyed by the string code.
    /// </summary>
    public interface IEhsGraduateTypeDao : IGenericDao<EhsGraduateType, String>
    {
    }
}
