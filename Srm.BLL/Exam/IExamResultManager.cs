/*
 * Business contract for student exam results: batch save, single remove, and lists by student id,
 * exam id or criteria.
 */
namespace Srm.BLL.Exam
{
    using System.Collections.Generic;
    using Srm.Model.DTO.Exam;

    public interface IExamResultManager
    {
        /// <summary>
        /// Saves the whole list in one call and reports one Boolean, not a result for each record.
        /// </summary>
        bool SaveStudentExamResults(List<StudentExamResult> studentExamResults);

        bool RemoveStudentExamResult(StudentExamResult studentExamResult);

        List<StudentExamResult> GetStudentExamResultByStudentId(string studentId);

        List<StudentExamResult> GetStudentExamResultByExamId( int examId);

        List<StudentExamResult> FindStudentExamResults(ExamResultCriteria criteria);
    }
}
