using System;

using Srm.BLL.DataInterface.Exam;
using Srm.Model.DTO.Exam;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Exam
{
    /// <summary>
    /// Graduation exam results of migrant workers' children, keyed by ExamResultId and unique on
    /// (StudentId, SubjectId, ExamYear).
    /// </summary>
    public class StudentGraduateExamResultDao : IStudentGraduateExamResultDao
    {
        /// <summary>
        /// The manager saves through Edit only: a result with a stored ExamResultId is updated, any
        /// other is inserted or replaces the student's result of that subject and year; the id is
        /// written back.
        /// </summary>
        public Boolean Edit(StudentGraduateExamResult entity)
        {
            object[] values = { "@ExamResultId", entity.ExamResultId, "@StudentId", entity.StudentId,
                "@SubjectId", entity.Subject == null ? (object)null : entity.Subject.SubjectId, "@ExamResultType", entity.ExamResultType,
                "@ExamResult", entity.ExamResult, "@CreateTime", entity.CreateTime, "@ExamYear", entity.ExamYear };
            if (entity.ExamResultId > 0 && SrmDatabase.Execute("UPDATE StudentGraduateExamResult SET StudentId = @StudentId,"
                + " SubjectId = @SubjectId, ExamResultType = @ExamResultType, ExamResult = @ExamResult, CreateTime = @CreateTime,"
                + " ExamYear = @ExamYear WHERE ExamResultId = @ExamResultId", values) > 0)
            {
                return true;
            }
            entity.ExamResultId = Convert.ToInt32(SrmDatabase.Scalar("INSERT INTO StudentGraduateExamResult"
                + " (StudentId, SubjectId, ExamResultType, ExamResult, CreateTime, ExamYear)"
                + " VALUES (@StudentId, @SubjectId, @ExamResultType, @ExamResult, @CreateTime, @ExamYear)"
                + " ON CONFLICT (StudentId, SubjectId, ExamYear) DO UPDATE SET ExamResultType = excluded.ExamResultType,"
                + " ExamResult = excluded.ExamResult, CreateTime = excluded.CreateTime RETURNING ExamResultId", values));
            return true;
        }
    }
}
