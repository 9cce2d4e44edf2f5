/*
 * Exam business contract for grade exams and their subjects: add, edit and remove each, fetch a
 * grade exam by id, list the exams for a grade, and search by criteria.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.Exam;

namespace Srm.BLL.Exam
{
    /// <summary>
    /// 考试核心业务逻辑
    /// </summary>
    public interface IExamManager
    {
        GradeExamine AddGradeExamine(GradeExamine gradeExamine);

        Boolean EditGradeExamine(GradeExamine gradeExamine);

        Boolean RemoveGradeExamine(GradeExamine gradeExamine);

        /// <summary>
        /// Subjects have add, edit and remove here but no lookup call of their own.
        /// </summary>
        ExamineSubject AddExamineSubject(ExamineSubject examineSubject);

        Boolean EditExamineSubject(ExamineSubject examineSubject);

        Boolean RemoveExamineSubject(ExamineSubject examineSubject);

        GradeExamine GetGradeExamine(int examId);

        List<GradeExamine> GetGradeExaminesByGradeId(Int32 gradeId);

        List<GradeExamine> FindGradeExamines(ExamCriteria examCriteria);
    }
}
