using System;

using Srm.Model.DTO.AbnormalProcess;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.AbnormalProcess
{
    /// <summary>
    /// Return-to-school records, keyed by the abnormal process id.
    /// </summary>
    public interface IBackToSchoolDao : IGenericDao<BackToSchool, Int32>
    {
    }
}
