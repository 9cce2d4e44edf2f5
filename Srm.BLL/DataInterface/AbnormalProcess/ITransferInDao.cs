using System;

using Srm.Model.DTO.AbnormalProcess;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.AbnormalProcess
{
    /// <summary>
    /// Incoming side of a transfer, keyed by the abnormal process id.
    /// </summary>
    public interface ITransferInDao : IGenericDao<TransferIn, Int32>
    {
    }
}
