/*
 * Keeps one student's result in an exam in two tables keyed by StudentId and ExamId: one total row
 * and one row per subject. Saving upserts both inside one SQLite transaction and writes the
 * generated ids back into the objects passed in. Removing deletes both sets. Finding lists the
 * student and exam pairs present in either table, joins the student, class, exam and code names,
 * and then loads each pair's total and subjects through two entity brokers, which is two more
 * queries per result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Gxi.Orm.EntityBroker;
using Microsoft.Data.Sqlite;

using Srm.BLL.DataInterface.Exam;
using Srm.Model.DataCode;
using Srm.Model.DTO;
using Srm.Model.DTO.Exam;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Exam
{
    /// <summary>
    /// A student's results in one exam: the total in StudentExamResultSum and one row per subject in
    /// StudentSubjectExamResult, both keyed by (StudentId, ExamId); the student, class and exam
    /// fields are read by joining.
    /// </summary>
    public class StudentExamResultDao : GenericDao<StudentExamResult, string>, IStudentExamResultDao
    {
        private const string FindSql =
            "SELECT k.StudentId, k.ExamId, s.StudentCode, s.InnerStudentCode, s.StudentName, c.ClassId, c.ClassCode, c.ClassName, c.ClassNo,"
            + " c.InnerClassCode, c.InnerClassName, e.ExamTypeCode, t.CodeName AS ExamTypeName, e.TermCode, m.CodeName AS TermName, e.SchoolYear"
            + " FROM (SELECT StudentId, ExamId FROM StudentExamResultSum UNION SELECT StudentId, ExamId FROM StudentSubjectExamResult) k"
            + " LEFT JOIN Student s ON s.StudentId = k.StudentId LEFT JOIN Class c ON c.ClassId = s.Class"
            + " LEFT JOIN GradeExamine e ON e.ExamId = k.ExamId LEFT JOIN ExamType t ON t.ExamTypeCode = e.ExamTypeCode"
            + " LEFT JOIN Term m ON m.TermCode = e.TermCode"
            + " WHERE (@StudentId IS NULL OR k.StudentId = @StudentId) AND (@StudentCode IS NULL OR s.StudentCode = @StudentCode)"
            + " AND (@StudentName IS NULL OR s.StudentName = @StudentName) AND (@ExamId = 0 OR k.ExamId = @ExamId)"
            + " AND (@ClassId = 0 OR s.Class = @ClassId) ORDER BY k.ExamId, s.StudentCode";

        /// <summary>
        /// These brokers are used only by FindEntities, to load the total and subject rows of each
        /// result.
        /// </summary>
        private readonly EntityDaoBroker<StudentExamResultSum> _sums = new EntityDaoBroker<StudentExamResultSum>();
        private readonly EntityDaoBroker<StudentSubjectExamResult> _subjects = new EntityDaoBroker<StudentSubjectExamResult>();

        /// <summary>
        /// Stores each student's total and subject results under the result's StudentId and ExamId,
        /// inserting or replacing, in one transaction.
        /// </summary>
        public bool SaveStudentExamResults(List<StudentExamResult> studentExamResults)
        {
            // One connection carries the whole batch, and every command must be enlisted in tx.
            using (SqliteConnection conn = SrmDatabase.Open())
            using (SqliteTransaction tx = conn.BeginTransaction())
            {
                // An empty list commits an empty transaction and still returns true.
                foreach (StudentExamResult result in studentExamResults)
                {
                    StudentExamResultSum sum = result.ExamResultSum;
                    // The total is optional: with no sum, only the subject rows are written.
                    if (sum != null)
                    {
                        // The keys come from the result, not from the sum. ON CONFLICT turns a
                        // second save of the same pair into an update, and RETURNING gives the
                        // SumId in both cases.
                        sum.SumId = Upsert(conn, tx, "INSERT INTO StudentExamResultSum (StudentId, ExamId, ExamResultType, SumValue)"
                            + " VALUES (@StudentId, @ExamId, @ExamResultType, @SumValue) ON CONFLICT (StudentId, ExamId)"
                            + " DO UPDATE SET ExamResultType = excluded.ExamResultType, SumValue = excluded.SumValue RETURNING SumId",
                            "@StudentId", result.StudentId, "@ExamId", result.ExamId, "@ExamResultType", sum.ExamResultType, "@SumValue", sum.SumValue);
                    }
                    foreach (StudentSubjectExamResult subject in result.SubjectExamResults)
                    {
                        // The conflict target includes SubjectId. For example, saving student S1,
                        // exam 4, subject 2 twice updates ExamResultType and ExamResult and keeps
                        // the first ExamResultId.
                        subject.ExamResultId = Upsert(conn, tx, "INSERT INTO StudentSubjectExamResult (StudentId, SubjectId, ExamId, ExamResultType, ExamResult)"
                            + " VALUES (@StudentId, @SubjectId, @ExamId, @ExamResultType, @ExamResult) ON CONFLICT (StudentId, ExamId, SubjectId)"
                            + " DO UPDATE SET ExamResultType = excluded.ExamResultType, ExamResult = excluded.ExamResult RETURNING ExamResultId",
                            "@StudentId", result.StudentId, "@SubjectId", subject.SubjectId, "@ExamId", result.ExamId,
                            "@ExamResultType", subject.ExamResultType, "@ExamResult", subject.ExamResult);
                    }
                }
                // Commit runs only after every row is written. If an exception comes earlier, the
                // transaction is disposed uncommitted and rolled back, so no part of the batch is
                // stored.
                tx.Commit();
            }
            // Failures arrive as exceptions, so the value returned is always true.
            return true;
        }

        /// <summary>
        /// Removes the student's total and subject results of the exam.
        /// </summary>
        public override Boolean Remove(StudentExamResult entity)
        {
            // Both deletes run in one call. The result is true even when neither table held a row
            // for the pair.
            SrmDatabase.Execute("DELETE FROM StudentExamResultSum WHERE StudentId = @StudentId AND ExamId = @ExamId;"
                + " DELETE FROM StudentSubjectExamResult WHERE StudentId = @StudentId AND ExamId = @ExamId",
                "@StudentId", entity.StudentId, "@ExamId", entity.ExamId);
            return true;
        }

        /// <summary>
        /// One result per student and exam, by ExamResultCriteria (StudentId, StudentCode, StudentName,
        /// ExamId, ClassId; each 0/null for any), with its total and subject results.
        /// </summary>
        public override List<StudentExamResult> FindEntities(ICriteria criteria)
        {
            // The cast fails with InvalidCastException for any other criteria type.
            ExamResultCriteria c = (ExamResultCriteria)criteria;
            List<StudentExamResult> list = new List<StudentExamResult>();
            // The names here must match the placeholders in FindSql; an unset StudentId,
            // StudentCode or StudentName must be null, and ExamId or ClassId must be 0, for the
            // filter to be ignored.
            DataTable table = SrmDatabase.Query(FindSql, "@StudentId", c.StudentId, "@StudentCode", c.StudentCode,
                "@StudentName", c.StudentName, "@ExamId", c.ExamId, "@ClassId", c.ClassId);
            foreach (DataRow row in table.Rows)
            {
                StudentExamResult result = new StudentExamResult();
                result.StudentId = SrmDatabase.ToStr(row["StudentId"]);
                result.StudentCode = SrmDatabase.ToStr(row["StudentCode"]);
                result.InnerStudentCode = SrmDatabase.ToStr(row["InnerStudentCode"]);
                result.StudentName = SrmDatabase.ToStr(row["StudentName"]);
                // When the student has no class row, ClassId is 0 and ClassNo below is 0 as well.
                result.ClassId = SrmDatabase.ToInt(row["ClassId"]) ?? 0;
                result.ClassCode = SrmDatabase.ToStr(row["ClassCode"]);
                result.ClassName = SrmDatabase.ToStr(row["ClassName"]);
                result.ClassNo = (byte)(SrmDatabase.ToInt(row["ClassNo"]) ?? 0);
                result.InnerClassCode = SrmDatabase.ToStr(row["InnerClassCode"]);
                result.InnerClassName = SrmDatabase.ToStr(row["InnerClassName"]);
                result.ExamId = SrmDatabase.ToInt(row["ExamId"]) ?? 0;
                // ExamType and Term are set only when the exam row has those codes; otherwise they
                // keep their default.
                if (!SrmDatabase.IsNull(row["ExamTypeCode"]))
                {
                    result.ExamType = new ExamType(SrmDatabase.ToStr(row["ExamTypeCode"]), SrmDatabase.ToStr(row["ExamTypeName"]));
                }
                if (!SrmDatabase.IsNull(row["TermCode"]))
                {
                    result.Term = new Term(SrmDatabase.ToStr(row["TermCode"]), SrmDatabase.ToStr(row["TermName"]));
                }
                result.SchoolYear = SrmDatabase.ToStr(row["SchoolYear"]);
                // These two conditions select the pair's rows in both child tables, which means
                // two more queries for each row of the table.
                ParamInfo student = new ParamInfo { Name = "StudentId", Value = result.StudentId };
                ParamInfo exam = new ParamInfo { Name = "ExamId", Value = result.ExamId };
                result.ExamResultSum = _sums.Find(student, exam);
                result.SubjectExamResults = (List<StudentSubjectExamResult>)_subjects.FindAll(student, exam);
                list.Add(result);
            }
            return list;
        }

        /// <summary>
        /// ExecuteScalar reads the id from RETURNING, and Convert.ToInt32 narrows SQLite's 64-bit
        /// integer.
        /// </summary>
        private static int Upsert(SqliteConnection conn, SqliteTransaction tx, string sql, params object[] nameValuePairs)
        {
            using (SqliteCommand cmd = SrmDatabase.Command(conn, sql, nameValuePairs))
            {
                // Microsoft.Data.Sqlite requires a command on a connection with an open
                // transaction to name that transaction.
                cmd.Transaction = tx;
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }
    }
}
