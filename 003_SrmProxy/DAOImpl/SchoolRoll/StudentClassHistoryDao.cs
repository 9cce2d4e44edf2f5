/*
 * Stores StudentClassHistory rows by hand and reads them through one SELECT that joins class,
 * grade and school. Add and Read set the entity's HistoryId through a private field found by
 * reflection. GetEntity and the by-student read both go through Read, which turns each joined row
 * into a history with a ClassInfo built from the joined columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using Srm.BLL.DataInterface.SchoolRoll;
using Srm.Model.DTO.Org;
using Srm.Model.DTO.SchoolRoll;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.SchoolRoll
{
    /// <summary>
    /// The classes a student has joined. A row holds the class id; reads add the class's code and
    /// name and its grade's and school's names.
    /// </summary>
    public class StudentClassHistoryDao : GenericDao<StudentClassHistory, int>, IStudentClassHistoryDao
    {
        /// <summary>
        /// LEFT JOINs keep a history whose class, grade or school row no longer exists; those
        /// fields come back null. The school's OrgId is read as SchoolId.
        /// </summary>
        private const string Select = "SELECT h.HistoryId, h.StudentId, h.StudentName, h.StudentCode, h.InnerStudentCode, h.JoinTime,"
            + " h.ClassId, c.ClassCode, c.ClassName, g.GradeId, g.GradeName, g.EntranceYear, sc.OrgId AS SchoolId, sc.SchoolName"
            + " FROM StudentClassHistory h LEFT JOIN Class c ON c.ClassId = h.ClassId LEFT JOIN Grade g ON g.GradeId = c.GradeId"
            + " LEFT JOIN School sc ON sc.OrgId = g.SchoolId";

        /// <summary>
        /// Both Add and Read set HistoryId through this private field. If the field is renamed,
        /// GetField returns null and SetValue throws.
        /// </summary>
        private static readonly FieldInfo _historyId = typeof(StudentClassHistory).GetField("_historyId",
            BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Writes the new HistoryId back into the entity.
        /// </summary>
        public override StudentClassHistory Add(StudentClassHistory entity)
        {
            // A history with no Class stores NULL as ClassId.
            int id = SrmDatabase.Insert("INSERT INTO StudentClassHistory (StudentId, ClassId, StudentName, StudentCode, InnerStudentCode, JoinTime)"
                + " VALUES (@StudentId, @ClassId, @StudentName, @StudentCode, @InnerStudentCode, @JoinTime)",
                "@StudentId", entity.StudentId, "@ClassId", entity.Class == null ? (object)null : entity.Class.ClassId,
                "@StudentName", entity.StudentName, "@StudentCode", entity.StudentCode,
                "@InnerStudentCode", entity.InnerStudentCode, "@JoinTime", entity.JoinTime);
            // Insert returns an int, so _historyId must be an int field.
            _historyId.SetValue(entity, id);
            return entity;
        }

        public override StudentClassHistory GetEntity(int id)
        {
            // Null when no row has this id.
            List<StudentClassHistory> list = Read(" WHERE h.HistoryId = @Id", "@Id", id);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// The student's classes in the order joined.
        /// </summary>
        public List<StudentClassHistory> GetStudentClassHistoriesByStudentId(string studentId)
        {
            // HistoryId breaks ties between equal JoinTime values.
            return Read(" WHERE h.StudentId = @StudentId ORDER BY h.JoinTime, h.HistoryId", "@StudentId", studentId);
        }

        private static List<StudentClassHistory> Read(string where, params object[] nameValuePairs)
        {
            List<StudentClassHistory> list = new List<StudentClassHistory>();
            // The where text is appended directly to Select, so it must start with a space.
            foreach (DataRow row in SrmDatabase.Query(Select + where, nameValuePairs).Rows)
            {
                StudentClassHistory history = new StudentClassHistory();
                // .Value throws on a null id, so every row read here must have a HistoryId.
                _historyId.SetValue(history, SrmDatabase.ToInt(row["HistoryId"]).Value);
                history.StudentId = SrmDatabase.ToStr(row["StudentId"]);
                history.StudentName = SrmDatabase.ToStr(row["StudentName"]);
                history.StudentCode = SrmDatabase.ToStr(row["StudentCode"]);
                history.InnerStudentCode = SrmDatabase.ToStr(row["InnerStudentCode"]);
                // A null JoinTime becomes DateTime.MinValue.
                history.JoinTime = SrmDatabase.ToDate(row["JoinTime"]) ?? DateTime.MinValue;
                history.GradeName = SrmDatabase.ToStr(row["GradeName"]);
                history.SchoolName = SrmDatabase.ToStr(row["SchoolName"]);
                // A ClassInfo is always attached, even when the class row is missing; its ids then
                // read 0 and its texts come from null values.
                ClassInfo classInfo = new ClassInfo();
                classInfo.ClassId = SrmDatabase.ToInt(row["ClassId"]) ?? 0;
                classInfo.ClassCode = SrmDatabase.ToStr(row["ClassCode"]);
                classInfo.ClassName = SrmDatabase.ToStr(row["ClassName"]);
                classInfo.GradeId = SrmDatabase.ToInt(row["GradeId"]) ?? 0;
                // The class carries the same grade and school names as the history.
                classInfo.GradeName = history.GradeName;
                classInfo.EntranceYear = SrmDatabase.ToStr(row["EntranceYear"]);
                classInfo.SchoolId = SrmDatabase.ToInt(row["SchoolId"]) ?? 0;
                classInfo.SchoolName = history.SchoolName;
                history.Class = classInfo;
                list.Add(history);
            }
            return list;
        }
    }
}
