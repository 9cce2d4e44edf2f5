/*
 * Keeps an IsLocked flag per grade in StudentCodeReset and renumbers a grade's students. Lock and
 * unlock write the flag with INSERT OR REPLACE. ResetStudentCode reads the grade's students with
 * their code prefixes, then updates each student's two codes in one transaction on one connection.
 */
using System.Data;
using Microsoft.Data.Sqlite;

using Srm.BLL.DataInterface.SchoolRoll;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.SchoolRoll
{
    /// <summary>
    /// Whether a grade's student codes may still be reset (a grade without a row may), and the reset.
    /// </summary>
    public class StudentCodeResetDao : IStudentCodeResetDao
    {
        public bool IfStudentCodeResetable(int gradeId)
        {
            // Negated, so a stored IsLocked of true means the grade cannot be reset.
            return !SrmDatabase.ToBool(SrmDatabase.Scalar("SELECT IsLocked FROM StudentCodeReset WHERE GradeId = @GradeId",
                "@GradeId", gradeId));
        }

        public void LockStudentCodeResetable(int gradeId)
        {
            SetLock(gradeId, true);
        }

        public void UnlockStudentCodeResetable(int gradeId)
        {
            SetLock(gradeId, false);
        }

        /// <summary>
        /// Numbers the grade's students anew, class by class in the order of their codes: registration
        /// codes from the grade's prefix + sex digit + 0001 (as Student_GetStudentCode builds them), inner
        /// codes from the grade's inner prefix + 00001.
        /// </summary>
        public void ResetStudentCode(int gradeId)
        {
            // The read and every update share this connection and transaction. If anything throws
            // before Commit, disposing the transaction rolls it back and no codes change.
            using (SqliteConnection conn = SrmDatabase.Open())
            using (SqliteTransaction transaction = conn.BeginTransaction())
            {
                DataTable students;
                // Prefix is GradeCode padded with zeros or cut to 11 characters, so "ABC" becomes
                // "ABC00000000". InnerPrefix is InnerGradeCode, else EntranceYear, else empty,
                // fitted to 4 characters.
                using (SqliteCommand read = SrmDatabase.Command(conn,
                    "SELECT s.StudentId, s.SexTypeCode, substr(ifnull(g.GradeCode, '') || '00000000000', 1, 11) AS Prefix,"
                    + " substr(ifnull(ifnull(g.InnerGradeCode, g.EntranceYear), '') || '0000', 1, 4) AS InnerPrefix"
                    + " FROM StudentView s LEFT JOIN Grade g ON g.GradeId = s.GradeId WHERE s.GradeId = @GradeId"
                    + " ORDER BY s.Class, s.StudentCode, s.StudentId", "@GradeId", gradeId))
                {
                    // Microsoft.Data.Sqlite requires a command on a connection with an open
                    // transaction to be given that transaction.
                    read.Transaction = transaction;
                    students = SrmDatabase.Fill(read).Tables[0];
                }
                for (int i = 0; i < students.Rows.Count; i++)
                {
                    DataRow row = students.Rows[i];
                    // "1" keeps "1"; any other SexTypeCode, including null, gives "2".
                    string sex = SrmDatabase.ToStr(row["SexTypeCode"]) == "1" ? "1" : "2";
                    // i counts across the whole grade, not per class or per sex. The third
                    // student, if not "1", gets Prefix+"2"+"0003" and InnerPrefix+"00003". Past
                    // 9999 the D4 part grows to five digits.
                    using (SqliteCommand update = SrmDatabase.Command(conn,
                        "UPDATE Student SET StudentCode = @StudentCode, InnerStudentCode = @InnerStudentCode WHERE StudentId = @StudentId",
                        "@StudentCode", row["Prefix"] + sex + (i + 1).ToString("D4"),
                        "@InnerStudentCode", row["InnerPrefix"] + (i + 1).ToString("D5"), "@StudentId", row["StudentId"]))
                    {
                        update.Transaction = transaction;
                        update.ExecuteNonQuery();
                    }
                }
                // No code is visible to other connections until this commit.
                transaction.Commit();
            }
        }

        private static void SetLock(int gradeId, bool locked)
        {
            SrmDatabase.Execute("INSERT OR REPLACE INTO StudentCodeReset (GradeId, IsLocked) VALUES (@GradeId, @IsLocked)",
                "@GradeId", gradeId, "@IsLocked", locked);
        }
    }
}
