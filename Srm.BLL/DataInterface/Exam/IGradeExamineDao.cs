using System;

using Srm.Model.DTO.Exam;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.Exam
{
    /// <summary>
    /// Grade examinations, keyed by int exam id; searched with an ExamCriteria.
    /// </summary>
    public interface IGradeExamineDao : IGenericDao<GradeExamine, Int32>
    {
    }
}
