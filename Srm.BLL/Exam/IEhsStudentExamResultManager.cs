/*
 * Saves a batch of EhsStudentExamResult records in one call that returns nothing.
 */
using System.Collections.Generic;

using Srm.Model.Exam;

namespace Srm.BLL.Exam
{
    public interface IEhsStudentExamResultManager
    {
        void SaveEhsStudentExamResult(List<EhsStudentExamResult> ehsExamResult);
    }
}
