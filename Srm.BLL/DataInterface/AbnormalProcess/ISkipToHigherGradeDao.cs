using System;

using Srm.Model.DTO.AbnormalProcess;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.AbnormalProcess
{
    /// <summary>
    /// Grade-skip records, keyed by the abnormal process id.
    /// </summary>
    public interface ISkipToHigherGradeDao : IGenericDao<SkipToHigherGrade, Int32>
    {
    }
}
