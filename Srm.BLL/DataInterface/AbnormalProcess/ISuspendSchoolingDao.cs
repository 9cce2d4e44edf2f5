using System;

using Srm.Model.DTO.AbnormalProcess;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.AbnormalProcess
{
    /// <summary>
    /// Suspension records, keyed by the abnormal process id.
    /// </summary>
    public interface ISuspendSchoolingDao : IGenericDao<SuspendSchooling, Int32>
    {
    }
}
