using System;

using Srm.Model.DTO.AbnormalProcess;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.AbnormalProcess
{
    /// <summary>
    /// Leave-school records, keyed by the abnormal process id.
    /// </summary>
    public interface ILeaveSchoolDao : IGenericDao<LeaveSchool, Int32>
    {
    }
}
