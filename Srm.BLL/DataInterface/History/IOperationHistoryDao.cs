using System;

using Srm.Model.DTO.History;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.History
{
    /// <summary>
    /// Operation history records, keyed by int history id; searched with a HistoryCriteria.
    /// </summary>
    public interface IOperationHistoryDao : IGenericDao<OperationHistory, Int32>
    {
    }
}
