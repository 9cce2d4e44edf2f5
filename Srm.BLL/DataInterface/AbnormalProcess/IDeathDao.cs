using System;

using Srm.Model.DTO.AbnormalProcess;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.AbnormalProcess
{
    /// <summary>
    /// Death records, keyed by the abnormal process id.
    /// </summary>
    public interface IDeathDao : IGenericDao<Death, Int32>
    {
    }
}
