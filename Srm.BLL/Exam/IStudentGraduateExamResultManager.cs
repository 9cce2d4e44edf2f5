/*
 * Saves a batch of StudentGraduateExamResult records in one call that returns nothing.
 */
using System.Collections.Generic;

using Srm.Model.DTO.Exam;

namespace Srm.BLL.Exam
{
    public interface IStudentGraduateExamResultManager
    {
        void SaveStudentGraduateExamResultManager(List<StudentGraduateExamResult> studentGraduateExamResult);
    }
}
