using System;

using Srm.Model.DTO.Exam;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.Exam
{
    /// <summary>
    /// The subjects set for a grade examination; the generic operations only.
    /// </summary>
    public interface IExamineSubjectDao : IGenericDao<ExamineSubject, Int32>
    {
    }
}
