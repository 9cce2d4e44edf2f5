using System;

using Srm.BLL.DataInterface.Exam;
using Srm.Model.Exam;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Exam
{
    /// <summary>
    /// Kindergarten graduation exam results, one row per (StudentId, SubjectId).
    /// </summary>
    public class EhsStudentExamResultDao : IEhsStudentExamResultDao
    {
        /// <summary>
        /// The manager saves through Edit only, so a result not yet stored is inserted.
        /// </summary>
        public Boolean Edit(EhsStudentExamResult entity)
        {
            SrmDatabase.Execute("INSERT INTO EhsStudentExamResult (StudentId, SubjectId, ExamResult, ExamResultType)"
                + " VALUES (@StudentId, @SubjectId, @ExamResult, @ExamResultType) ON CONFLICT (StudentId, SubjectId)"
                + " DO UPDATE SET ExamResult = excluded.ExamResult, ExamResultType = excluded.ExamResultType",
                "@StudentId", entity.StudentId, "@SubjectId", entity.SubjectId, "@ExamResult", entity.ExamResult,
                "@ExamResultType", entity.ExamResultType);
            return true;
        }
    }
}
