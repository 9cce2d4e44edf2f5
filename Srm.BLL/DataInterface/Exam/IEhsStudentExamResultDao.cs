using System;

using Srm.Model.Exam;

namespace Srm.BLL.DataInterface.Exam
{
    /// <summary>
    /// Kindergarten graduation exam results. A result is saved through Edit only.
    /// </summary>
    public interface IEhsStudentExamResultDao
    {
        Boolean Edit(EhsStudentExamResult entity);
    }
}
