/*
 * Maps schools between SchoolInfo objects and the School and SchoolScholingLength tables. Columns
 * drives the column and parameter lists of the insert and update, and Values supplies the matching
 * pairs. Load builds a SchoolInfo from a School row: each code column goes through Code, then the
 * city org and the schooling lengths come from CityOrgDao queries. Adding needs the city org's id
 * first, because that id is the School key; removing goes through CityOrgDao and leaves the School
 * rows in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.Org;
using Srm.Model.DataCode;
using Srm.Model.DTO.Org;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Org
{
    /// <summary>
    /// Schools in the table School (key: the school's own CityOrg id) and their schooling lengths in
    /// SchoolScholingLength. A school is read with its city org and schooling lengths; GetSchool
    /// also gives its grades with their classes.
    /// </summary>
    public class SchoolDao : ISchoolDao
    {
        /// <summary>
        /// Each entry is both a column name and, with "@" in front, a parameter name, so it must
        /// also appear as a key in Values. OrgId is left out because it is the key: the insert puts
        /// it first and the update uses it in WHERE.
        /// </summary>
        private static readonly string[] Columns =
        {
            "IsVirtual", "SchoolCode", "SchoolName", "SchoolAddress", "InnerSchoolCode", "SchoolMaster", "PartyMaster", "SchoolBirth",
            "SchoolBirthday", "SchoolSuperior", "PostCode", "ContactTel", "FaxTel", "EMail", "HomePage", "OrgCode", "AreaEconomyCode",
            "AreaNationCode", "AreaTypeCode", "RunSchoolTypeRunSchoolCode", "SchoolTypeCode", "SchoolClassCode", "MainTeachingLanguageCode",
            "AssistantTeachingLanguageCode"
        };

        /// <summary>
        /// Stores the school's city org first (type 3) when it has no id yet, then the school under
        /// that id, with the schooling lengths it lists.
        /// </summary>
        public SchoolInfo AddSchool(SchoolInfo school)
        {
            // This must run before the School insert, because the org's id is the School row's
            // key.
            school.CityOrg = new CityOrgDao().AddUnitOrg(school.CityOrg, 0, 3, school.SchoolName);
            // Copied here so Values can supply @OrgId, and so each schooling length below is
            // stored under the same id.
            school.OrgId = school.CityOrg.OrgId;
            // Both lists come from Columns, so they line up: "(OrgId, IsVirtual, SchoolCode, …)
            // VALUES (@OrgId, @IsVirtual, @SchoolCode, …)". The second Join adds "@" to every name
            // after the first, and the literal "@" before it covers the first.
            SrmDatabase.Execute("INSERT INTO School (OrgId, " + string.Join(", ", Columns) + ") VALUES (@OrgId, @"
                + string.Join(", @", Columns) + ")", Values(school));
            // SchoolingLengthes must not be null here, because foreach over null throws. An insert
            // that INSERT OR IGNORE skips is not an error.
            foreach (SchoolingLength schoolingLength in school.SchoolingLengthes)
            {
                AddSchoolingLength(school.OrgId, schoolingLength);
            }
            return school;
        }

        /// <summary>
        /// Writes only the School columns; the city org and the schooling lengths are left as
        /// stored.
        /// </summary>
        public Boolean EditSchool(SchoolInfo school)
        {
            List<string> sets = new List<string>();
            // Builds "IsVirtual = @IsVirtual, SchoolCode = @SchoolCode, …", one assignment per
            // entry in Columns.
            foreach (string column in Columns)
            {
                sets.Add(column + " = @" + column);
            }
            // False when no School row has this OrgId.
            return SrmDatabase.Execute("UPDATE School SET " + string.Join(", ", sets) + " WHERE OrgId = @OrgId", Values(school)) > 0;
        }

        /// <summary>
        /// Like the statement DeleteCityOrg, keeps the rows and sets the org's status to 0.
        /// </summary>
        public Boolean RemoveSchool(SchoolInfo school)
        {
            // GetSchool and FindSchools do not filter on status, so a removed school is still
            // returned by both.
            return new CityOrgDao().SetCityOrgStatus(school.OrgId, 0);
        }

        public SchoolInfo GetSchool(Int32 orgId)
        {
            DataTable table = SrmDatabase.Query("SELECT * FROM School WHERE OrgId = @OrgId", "@OrgId", orgId);
            if (table.Rows.Count == 0)
            {
                // Null when the id has no School row.
                return null;
            }
            SchoolInfo school = Load(table.Rows[0]);
            // Only GetSchool fills Grades. Schools returned by FindSchools keep whatever Grades
            // Load leaves.
            school.Grades = GradeDao.Find("g.SchoolId = @SchoolId ORDER BY g.GradeId", "@SchoolId", orgId);
            return school;
        }

        public List<SchoolInfo> FindSchools(SchoolCriteria schoolCriteria)
        {
            // A null criteria object acts like empty criteria, which adds no filters and returns
            // every school.
            SchoolCriteria criteria = schoolCriteria ?? new SchoolCriteria();
            // "WHERE 1 = 1" lets each filter below start with " AND" without checking whether it
            // is the first one.
            string sql = "SELECT s.* FROM School s JOIN CityOrg o ON o.OrgId = s.OrgId WHERE 1 = 1";
            if (!string.IsNullOrEmpty(criteria.SchoolName))
            {
                // A contains-match built with SQLite's || operator: "Lake" matches "North Lake
                // School". A null or empty name adds no filter.
                sql += " AND s.SchoolName LIKE '%' || @SchoolName || '%'";
            }
            // 0 means any region; the same holds for SchoolingLengthCode below.
            if (criteria.RegionId != 0)
            {
                sql += " AND o.CityRegionId = @RegionId";
            }
            if (criteria.SchoolingLengthCode != 0)
            {
                sql += " AND s.OrgId IN (SELECT OrgId FROM SchoolScholingLength WHERE SchoolingLengthCode = @SchoolingLengthCode)";
            }
            List<SchoolInfo> list = new List<SchoolInfo>();
            // All three parameters are passed whether or not their clause was added. Results are
            // ordered by SchoolCode.
            foreach (DataRow row in SrmDatabase.Query(sql + " ORDER BY s.SchoolCode", "@SchoolName", criteria.SchoolName,
                "@RegionId", criteria.RegionId, "@SchoolingLengthCode", criteria.SchoolingLengthCode).Rows)
            {
                // Load runs further queries for each row: one broker lookup per non-null code, the
                // city org, and the schooling lengths.
                list.Add(Load(row));
            }
            return list;
        }

        public Boolean AddSchoolingLength(Int32 schoolId, SchoolingLength schoolingLength)
        {
            // True only when a row was written; false when the insert is ignored.
            return SrmDatabase.Execute("INSERT OR IGNORE INTO SchoolScholingLength (OrgId, SchoolingLengthCode) VALUES (@OrgId, @SchoolingLengthCode)",
                "@OrgId", schoolId, "@SchoolingLengthCode", schoolingLength.SchoolingLengthCode) > 0;
        }

        public Boolean RemoveSchoolingLength(Int32 schoolId, SchoolingLength schoolingLength)
        {
            // False when that school has no row with this code.
            return SrmDatabase.Execute("DELETE FROM SchoolScholingLength WHERE OrgId = @OrgId AND SchoolingLengthCode = @SchoolingLengthCode",
                "@OrgId", schoolId, "@SchoolingLengthCode", schoolingLength.SchoolingLengthCode) > 0;
        }

        /// <summary>
        /// Reads every column in Columns, then the city org and the schooling lengths, which costs
        /// several queries per school.
        /// </summary>
        private static SchoolInfo Load(DataRow row)
        {
            SchoolInfo school = new SchoolInfo();
            school.OrgId = Convert.ToInt32(row["OrgId"]);
            school.IsVirtual = SrmDatabase.ToBool(row["IsVirtual"]);
            school.SchoolCode = SrmDatabase.ToStr(row["SchoolCode"]);
            school.SchoolName = SrmDatabase.ToStr(row["SchoolName"]);
            school.SchoolAddress = SrmDatabase.ToStr(row["SchoolAddress"]);
            school.InnerSchoolCode = SrmDatabase.ToStr(row["InnerSchoolCode"]);
            school.SchoolMaster = SrmDatabase.ToStr(row["SchoolMaster"]);
            school.PartyMaster = SrmDatabase.ToStr(row["PartyMaster"]);
            school.SchoolBirth = SrmDatabase.ToStr(row["SchoolBirth"]);
            school.SchoolBirthday = SrmDatabase.ToStr(row["SchoolBirthday"]);
            school.SchoolSuperior = SrmDatabase.ToStr(row["SchoolSuperior"]);
            school.PostCode = SrmDatabase.ToStr(row["PostCode"]);
            school.ContactTel = SrmDatabase.ToStr(row["ContactTel"]);
            school.FaxTel = SrmDatabase.ToStr(row["FaxTel"]);
            school.EMail = SrmDatabase.ToStr(row["EMail"]);
            school.HomePage = SrmDatabase.ToStr(row["HomePage"]);
            school.OrgCode = SrmDatabase.ToStr(row["OrgCode"]);
            school.AreaEconomy = Code(row["AreaEconomyCode"], k => new AreaEconomy(k, null));
            school.AreaNation = Code(row["AreaNationCode"], k => new AreaNation(k, null));
            school.AreaType = Code(row["AreaTypeCode"], k => new AreaType(k, null));
            school.RunSchoolType = Code(row["RunSchoolTypeRunSchoolCode"], k => new RunSchoolType(k, null));
            school.SchoolType = Code(row["SchoolTypeCode"], k => new SchoolType(k, null));
            // SchoolClass is built by hand from the code parsed to a byte, so a code that is not a
            // number from 0 to 255 throws.
            school.SchoolClass = Code(row["SchoolClassCode"], k => { SchoolClass c = new SchoolClass(); c.SchoolClassCode = Convert.ToByte(k); return c; });
            school.MainTeachingLanguage = Code(row["MainTeachingLanguageCode"], k => new TeachingLanguage(k, null));
            school.AssistantTeachingLanguage = Code(row["AssistantTeachingLanguageCode"], k => new TeachingLanguage(k, null));
            // The city org is read by the same OrgId, which is the School row's key.
            school.CityOrg = CityOrgDao.GetNode(school.OrgId);
            // The fragment is appended to CityOrgDao.SelectSchoolingLength, which must use the
            // alias "l". Lengths come back ordered by code.
            foreach (DataRow length in SrmDatabase.Query(CityOrgDao.SelectSchoolingLength + " WHERE l.OrgId = @OrgId ORDER BY l.SchoolingLengthCode",
                "@OrgId", school.OrgId).Rows)
            {
                school.SchoolingLengthes.Add(CityOrgDao.SchoolingLength(length));
            }
            return school;
        }

        /// <summary>
        /// The code-table row of that code, or an object holding only the code when the table
        /// lacks it; null for a null code.
        /// </summary>
        internal static T Code<T>(object code, Func<string, T> make) where T : class
        {
            if (SrmDatabase.IsNull(code))
            {
                return null;
            }
            // For code 7 that is missing from the table, the result is make("7"), for example an
            // AreaType holding "7" and null.
            return new EntityDaoBroker<T>().Find(code) ?? make(code.ToString());
        }

        /// <summary>
        /// A missing code object writes NULL to its column. SchoolClassCode is cast to object so
        /// the conditional has one type that can hold either a byte or null.
        /// </summary>
        private static object[] Values(SchoolInfo school)
        {
            return new object[]
            {
                "@OrgId", school.OrgId, "@IsVirtual", school.IsVirtual, "@SchoolCode", school.SchoolCode, "@SchoolName", school.SchoolName,
                "@SchoolAddress", school.SchoolAddress, "@InnerSchoolCode", school.InnerSchoolCode, "@SchoolMaster", school.SchoolMaster,
                "@PartyMaster", school.PartyMaster, "@SchoolBirth", school.SchoolBirth, "@SchoolBirthday", school.SchoolBirthday,
                "@SchoolSuperior", school.SchoolSuperior, "@PostCode", school.PostCode, "@ContactTel", school.ContactTel,
                "@FaxTel", school.FaxTel, "@EMail", school.EMail, "@HomePage", school.HomePage, "@OrgCode", school.OrgCode,
                "@AreaEconomyCode", school.AreaEconomy == null ? null : school.AreaEconomy.AreaEconomyCode,
                "@AreaNationCode", school.AreaNation == null ? null : school.AreaNation.AreaNationCode,
                "@AreaTypeCode", school.AreaType == null ? null : school.AreaType.AreaTypeCode,
                "@RunSchoolTypeRunSchoolCode", school.RunSchoolType == null ? null : school.RunSchoolType.RunSchoolCode,
                "@SchoolTypeCode", school.SchoolType == null ? null : school.SchoolType.SchoolTypeCode,
                "@SchoolClassCode", school.SchoolClass == null ? null : (object)school.SchoolClass.SchoolClassCode,
                "@MainTeachingLanguageCode", school.MainTeachingLanguage == null ? null : school.MainTeachingLanguage.TeachingLanguageCode,
                "@AssistantTeachingLanguageCode", school.AssistantTeachingLanguage == null ? null : school.AssistantTeachingLanguage.TeachingLanguageCode
            };
        }
    }
}
