using System;

using Srm.Model.DTO.Exam;

namespace Srm.BLL.DataInterface.Exam
{
    /// <summary>
    /// Graduation exam results of migrant workers' children. A result is saved through Edit only.
    /// </summary>
    public interface IStudentGraduateExamResultDao
    {
        Boolean Edit(StudentGraduateExamResult entity);
    }
}
