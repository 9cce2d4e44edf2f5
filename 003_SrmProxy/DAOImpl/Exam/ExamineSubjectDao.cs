/*
 * Overrides edit and remove so that an exam subject is addressed by its ExamId and SubjectId pair;
 * the other operations come from GenericDao.
 */
using System;

using Srm.BLL.DataInterface.Exam;
using Srm.Model.DTO.Exam;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Exam
{
    /// <summary>
    /// The subjects of a grade examination, one row per (ExamId, SubjectId).
    /// </summary>
    public class ExamineSubjectDao : GenericDao<ExamineSubject, int>, IExamineSubjectDao
    {
        public override Boolean Edit(ExamineSubject entity)
        {
            // Only ExamDate can change, and the result is false when no row has that pair.
            return SrmDatabase.Execute("UPDATE ExamineSubject SET ExamDate = @ExamDate WHERE ExamId = @ExamId AND SubjectId = @SubjectId",
                "@ExamDate", entity.ExamDate, "@ExamId", entity.ExamId, "@SubjectId", entity.SubjectId) > 0;
        }

        public override Boolean Remove(ExamineSubject entity)
        {
            // This deletes only the one pair, and the result is false when it was not stored.
            return SrmDatabase.Execute("DELETE FROM ExamineSubject WHERE ExamId = @ExamId AND SubjectId = @SubjectId",
                "@ExamId", entity.ExamId, "@SubjectId", entity.SubjectId) > 0;
        }
    }
}
