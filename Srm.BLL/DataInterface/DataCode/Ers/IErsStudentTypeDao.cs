using System;

using Srm.Model.DTO.DataCode.Ers;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.DataCode.Ers
{
    /// <summary>
    /// Student type codes of migrant workers' children, keyed by the string code.
    /// </summary>
    public interface IErsStudentTypeDao : IGenericDao<ErsStudentType, String>
    {
    }
}
