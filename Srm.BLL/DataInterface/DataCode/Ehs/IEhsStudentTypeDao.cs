using System;

using Srm.Model.DTO.DataCode.Ehs;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.DataCode.Ehs
{
    /// <summary>
    /// Kindergarten student type codes, keyed by the string code.
    /// </summary>
    public interface IEhsStudentTypeDao : IGenericDao<EhsStudentType, String>
    {
    }
}
