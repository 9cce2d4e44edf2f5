/*
 * Keeps graduate records in SQL text built at run time, with the table name given by each
 * subclass's constructor. Add, Edit and Remove each open a connection through SrmDatabase and bind
 * their parameters from Values. FindEntities builds a filter and hands it to Select, which joins
 * the code tables and turns each row into an entity through Read. The shared Columns list is the
 * single source for the column order in INSERT and UPDATE, and Values must provide a matching
 * parameter for each entry.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Srm.Model.DataCode;
using Srm.Model.DTO;
using Srm.Model.SchoolRoll;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.StudentGraduate
{
    using StudentGraduate = Srm.Model.SchoolRoll.StudentGraduate;

    /// <summary>
    /// One graduate store in plain SQL. The current graduates and those of former years have the same
    /// columns in two tables, and the broker names a table after the type, so both stores are served
    /// here. Reads carry the code tables' names; a graduate's class is the student's current class.
    /// </summary>
    public abstract class StudentGraduateStore : GenericDao<StudentGraduate, int>
    {
        private static readonly string[] Columns =
        {
            "GraduateCode", "StudentId", "StudentCode", "StudentName", "SexTypeCode", "NationCode", "Birthday",
            "ProvinceRegionCode", "ProvinceName", "CityRegionCode", "CityName", "CountyName", "SchoolingLengthCode",
            "BeginYm", "GraduateYmd", "GraduateYear", "SchoolId", "EducationalResultCode"
        };

        /// <summary>
        /// This value is pasted into the SQL text rather than bound as a parameter. The subclasses
        /// pass the fixed names StudentGraduate and StudentGraduateForFormer.
        /// </summary>
        private readonly string _table;

        protected StudentGraduateStore(string table)
        {
            _table = table;
        }

        public override StudentGraduate Add(StudentGraduate entity)
        {
            // Builds, for example, "INSERT INTO StudentGraduate (GraduateCode, StudentId, ...)
            // VALUES (@GraduateCode, @StudentId, ...)". The key SQLite generates is written back
            // into entity.GraduateId before the entity is returned.
            entity.GraduateId = SrmDatabase.Insert("INSERT INTO " + _table + " (" + string.Join(", ", Columns)
                + ") VALUES (@" + string.Join(", @", Columns) + ")", Values(entity));
            return entity;
        }

        public override Boolean Edit(StudentGraduate entity)
        {
            // Produces "GraduateCode = @GraduateCode, StudentId = @StudentId, ..." for all the
            // columns. The result is false when no row has this GraduateId.
            string sets = string.Join(", ", Array.ConvertAll(Columns, c => c + " = @" + c));
            return SrmDatabase.Execute("UPDATE " + _table + " SET " + sets + " WHERE GraduateId = @GraduateId", Values(entity)) > 0;
        }

        public override Boolean Remove(StudentGraduate entity)
        {
            // The result is false when no row was deleted.
            return SrmDatabase.Execute("DELETE FROM " + _table + " WHERE GraduateId = @GraduateId", "@GraduateId", entity.GraduateId) > 0;
        }

        /// <summary>
        /// By StudentGraduateCriteria: SchoolId, ClassId (the student's class), StudentCode, StudentName
        /// and GraduateCode, each when set.
        /// </summary>
        public override List<StudentGraduate> FindEntities(ICriteria criteria)
        {
            // Any other criteria type makes this cast throw InvalidCastException.
            StudentGraduateCriteria c = (StudentGraduateCriteria)criteria;
            // A SchoolId or ClassId of 0, or a null text field, turns that condition off; ToDb
            // binds null as DBNull, which is what lets "IS NULL" match. Name and code filters are
            // exact matches, and the class is taken from the joined Student row.
            return Select("(@SchoolId = 0 OR g.SchoolId = @SchoolId) AND (@ClassId = 0 OR s.Class = @ClassId)"
                + " AND (@StudentCode IS NULL OR g.StudentCode = @StudentCode) AND (@StudentName IS NULL OR g.StudentName = @StudentName)"
                + " AND (@GraduateCode IS NULL OR g.GraduateCode = @GraduateCode)",
                "@SchoolId", c.SchoolId, "@ClassId", c.ClassId, "@StudentCode", c.StudentCode,
                "@StudentName", c.StudentName, "@GraduateCode", c.GraduateCode);
        }

        private List<StudentGraduate> Select(string where, params object[] nameValuePairs)
        {
            // LEFT JOINs keep a graduate whose student or code rows are missing; the joined name
            // columns are then NULL. Results are ordered by student code and then by id.
            DataTable table = SrmDatabase.Query("SELECT g.*, sx.CodeName AS SexName, n.CodeName AS NationName,"
                + " sl.CodeName AS SchoolingLengthName, r.CodeName AS ResultName FROM " + _table + " g"
                + " LEFT JOIN Student s ON s.StudentId = g.StudentId LEFT JOIN SexType sx ON sx.SexTypeCode = g.SexTypeCode"
                + " LEFT JOIN Nation n ON n.NationCode = g.NationCode LEFT JOIN SchoolingLength sl ON sl.SchoolingLengthCode = g.SchoolingLengthCode"
                + " LEFT JOIN EducationalResult r ON r.EducationalResultCode = g.EducationalResultCode"
                + " WHERE " + where + " ORDER BY g.StudentCode, g.GraduateId", nameValuePairs);
            List<StudentGraduate> list = new List<StudentGraduate>();
            foreach (DataRow row in table.Rows)
            {
                list.Add(Read(row));
            }
            return list;
        }

        private static StudentGraduate Read(DataRow row)
        {
            StudentGraduate g = new StudentGraduate();
            // GraduateId and SchoolId go through Convert.ToInt32, which throws on DBNull, so these
            // columns must hold values.
            g.GraduateId = Convert.ToInt32(row["GraduateId"]);
            g.GraduateCode = SrmDatabase.ToStr(row["GraduateCode"]);
            g.StudentId = SrmDatabase.ToStr(row["StudentId"]);
            g.StudentCode = SrmDatabase.ToStr(row["StudentCode"]);
            g.StudentName = SrmDatabase.ToStr(row["StudentName"]);
            // The code objects are built only when their code column is non-NULL; otherwise the
            // entity keeps whatever value it was constructed with.
            if (!SrmDatabase.IsNull(row["SexTypeCode"]))
            {
                g.SexType = new SexType(row["SexTypeCode"].ToString(), SrmDatabase.ToStr(row["SexName"]));
            }
            if (!SrmDatabase.IsNull(row["NationCode"]))
            {
                g.Nation = new Nation(row["NationCode"].ToString(), SrmDatabase.ToStr(row["NationName"]));
            }
            // Parses the text that ToDb wrote, yielding null for NULL.
            g.Birthday = SrmDatabase.ToDate(row["Birthday"]);
            g.ProvinceRegionCode = SrmDatabase.ToStr(row["ProvinceRegionCode"]);
            g.ProvinceName = SrmDatabase.ToStr(row["ProvinceName"]);
            g.CityRegionCode = SrmDatabase.ToStr(row["CityRegionCode"]);
            g.CityName = SrmDatabase.ToStr(row["CityName"]);
            g.CountyName = SrmDatabase.ToStr(row["CountyName"]);
            if (!SrmDatabase.IsNull(row["SchoolingLengthCode"]))
            {
                // The name is stored on SchoolingLength only after the code has been assigned.
                g.SchoolingLengthCode = Convert.ToByte(row["SchoolingLengthCode"]);
                g.SchoolingLength.CodeName = SrmDatabase.ToStr(row["SchoolingLengthName"]);
            }
            g.BeginYm = SrmDatabase.ToStr(row["BeginYm"]);
            g.GraduateYmd = SrmDatabase.ToStr(row["GraduateYmd"]);
            g.GraduateYear = SrmDatabase.ToStr(row["GraduateYear"]);
            g.SchoolId = Convert.ToInt32(row["SchoolId"]);
            if (!SrmDatabase.IsNull(row["EducationalResultCode"]))
            {
                g.EducationalResult = new EducationalResult(row["EducationalResultCode"].ToString(), SrmDatabase.ToStr(row["ResultName"]));
            }
            return g;
        }

        private static object[] Values(StudentGraduate g)
        {
            // Flat "@Name", value pairs in the form that SrmDatabase.Command expects. A missing
            // SexType or Nation binds NULL.
            return new object[]
            {
                "@GraduateId", g.GraduateId, "@GraduateCode", g.GraduateCode, "@StudentId", g.StudentId,
                "@StudentCode", g.StudentCode, "@StudentName", g.StudentName,
                "@SexTypeCode", g.SexType == null ? null : g.SexType.SexTypeCode,
                "@NationCode", g.Nation == null ? null : g.Nation.NationCode, "@Birthday", g.Birthday,
                "@ProvinceRegionCode", g.ProvinceRegionCode, "@ProvinceName", g.ProvinceName,
                "@CityRegionCode", g.CityRegionCode, "@CityName", g.CityName, "@CountyName", g.CountyName,
                "@SchoolingLengthCode", g.SchoolingLengthCode, "@BeginYm", g.BeginYm, "@GraduateYmd", g.GraduateYmd,
                "@GraduateYear", g.GraduateYear, "@SchoolId", g.SchoolId, "@EducationalResultCode", g.EducationalResultCode
            };
        }
    }
}
