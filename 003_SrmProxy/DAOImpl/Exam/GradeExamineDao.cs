/*
 * Reads and removes grade examinations together with their subjects. GetEntity and FindEntities
 * get exams from the generic broker, then FillSubjects loads each exam's ExamineSubject rows with
 * a second broker, one query per exam. Remove deletes those subject rows before the exam itself.
 */
using System;
using System.Collections.Generic;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.Exam;
using Srm.Model.DTO;
using Srm.Model.DTO.Exam;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Exam
{
    /// <summary>
    /// Grade examinations with their subjects; the grade's display fields come from GradeExamineView.
    /// </summary>
    public class GradeExamineDao : GenericDao<GradeExamine, int>, IGradeExamineDao
    {
        /// <summary>
        /// This is a separate broker for ExamineSubject, because the inherited broker serves only
        /// GradeExamine.
        /// </summary>
        private readonly EntityDaoBroker<ExamineSubject> _subjects = new EntityDaoBroker<ExamineSubject>();

        /// <summary>
        /// The exam's subjects go with it.
        /// </summary>
        public override Boolean Remove(GradeExamine entity)
        {
            // The subjects are deleted first, so none is left behind for an exam id that no longer
            // exists.
            SrmDatabase.Execute("DELETE FROM ExamineSubject WHERE ExamId = @ExamId", "@ExamId", entity.ExamId);
            return base.Remove(entity);
        }

        public override GradeExamine GetEntity(int id)
        {
            // Subjects are loaded only when the exam exists; a missing id returns null without a
            // second query.
            GradeExamine exam = base.GetEntity(id);
            if (exam != null)
            {
                FillSubjects(exam);
            }
            return exam;
        }

        /// <summary>
        /// By ExamCriteria: GradeId, SchoolYear, TermCode and ExamTypeCode, each 0/null for any.
        /// </summary>
        public override List<GradeExamine> FindEntities(ICriteria criteria)
        {
            // The cast fails with InvalidCastException for any other criteria type.
            ExamCriteria c = (ExamCriteria)criteria;
            List<ParamInfo> conditions = new List<ParamInfo>();
            // Each filter is added only when set. For example, GradeId 3 with SchoolYear set and
            // TermCode and ExamTypeCode null gives two conditions, and no filters at all passes an
            // empty array.
            if (c.GradeId != 0)
            {
                conditions.Add(new ParamInfo { Name = "GradeId", Value = c.GradeId });
            }
            if (c.SchoolYear != null)
            {
                conditions.Add(new ParamInfo { Name = "SchoolYear", Value = c.SchoolYear });
            }
            if (c.TermCode != null)
            {
                conditions.Add(new ParamInfo { Name = "TermCode", Value = c.TermCode });
            }
            if (c.ExamTypeCode != null)
            {
                conditions.Add(new ParamInfo { Name = "ExamTypeCode", Value = c.ExamTypeCode });
            }
            List<GradeExamine> exams = (List<GradeExamine>)broker.FindAll(conditions.ToArray());
            // This is one subject query per exam found.
            exams.ForEach(FillSubjects);
            return exams;
        }

        private void FillSubjects(GradeExamine exam)
        {
            // This matches subject rows by ExamId only.
            exam.ExamineSubjects = (List<ExamineSubject>)_subjects.FindAll(new ParamInfo { Name = "ExamId", Value = exam.ExamId });
        }
    }
}
