using System;

using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.StudentGraduate
{
    /// <summary>
    /// District graduate lists, keyed by the int graduate id; searched with a StudentGraduateCriteria.
    /// </summary>
    public interface IStudentGraduateDao : IGenericDao<Srm.Model.SchoolRoll.StudentGraduate, Int32>
    {
    }
}
