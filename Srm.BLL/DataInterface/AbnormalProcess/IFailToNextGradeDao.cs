using System;

using Srm.Model.DTO.AbnormalProcess;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.AbnormalProcess
{
    /// <summary>
    /// Grade-repeat records, keyed by the abnormal process id.
    /// </summary>
    public interface IFailToNextGradeDao : IGenericDao<FailToNextGrade, Int32>
    {
    }
}
