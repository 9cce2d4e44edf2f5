using System;

using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.StudentGraduate
{
    /// <summary>
    /// Graduates of former years (历届毕业生), stored apart from the current list; same operations.
    /// </summary>
    public interface IStudentGraduateForFormerDao : IGenericDao<Srm.Model.SchoolRoll.StudentGraduate, Int32>
    {
    }
}
