using System;

using Srm.Model.DTO.AbnormalProcess;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.AbnormalProcess
{
    /// <summary>
    /// Discontinued-study records, keyed by the abnormal process id.
    /// </summary>
    public interface IDiscontinueStudyingDao : IGenericDao<DiscontinueStudying, Int32>
    {
    }
}
