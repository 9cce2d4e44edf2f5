/*
 * Storage for student exam results keyed by string ids, with a batch save that reports one Boolean
 * for the whole list.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.Generic;
using Srm.Model.DTO.Exam;

namespace Srm.BLL.DataInterface.Exam
{
    public interface IStudentExamResultDao : IGenericDao<StudentExamResult, String>
    {
        bool SaveStudentExamResults(List<StudentExamResult> studentExamResults);
    }
}
