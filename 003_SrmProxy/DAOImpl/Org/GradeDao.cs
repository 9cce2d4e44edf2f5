/*
 * Stores grades with raw SQL and reads them through Find. Find joins each grade to its school,
 * then loads the grade's city org, its schooling grade and all its classes through ClassDao.Find.
 * AddGrade creates the grade's city org under the school before the insert and then rereads the
 * row. A grade read this way comes with its whole class list, and each class costs further
 * queries.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Srm.BLL.DataInterface.Org;
using Srm.Model.DTO.Org;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Org
{
    /// <summary>
    /// Grades in the table Grade, read with the school's name, their own city org, their schooling
    /// grade and their classes in ClassCode order.
    /// </summary>
    public class GradeDao : IGradeDao
    {
        /// <summary>
        /// School is joined on its OrgId, so a grade's SchoolId is the school's org id, which
        /// AddGrade uses directly as the parent org.
        /// </summary>
        private const string Select = "SELECT g.*, s.SchoolName FROM Grade g LEFT JOIN School s ON s.OrgId = g.SchoolId";

        /// <summary>
        /// Stores the grade's city org first (type 4, under the school) when it has no id yet; the
        /// schooling grade is the grade's own or else its city org's.
        /// </summary>
        public GradeInfo AddGrade(GradeInfo grade)
        {
            // When SchoolingGrade is null, the grade's CityOrg must be set, since its
            // SchoolingGrade is read here; this happens before AddUnitOrg replaces CityOrg.
            if (grade.SchoolingGrade == null)
            {
                grade.SchoolingGrade = grade.CityOrg.SchoolingGrade;
            }
            // The parent org is grade.SchoolId. A new org gets type 4, the grade name, status 1
            // and the school's region; an org with an id is kept.
            grade.CityOrg = new CityOrgDao().AddUnitOrg(grade.CityOrg, grade.SchoolId, 4, grade.GradeName);
            grade.GradeId = SrmDatabase.Insert("INSERT INTO Grade (GradeCode, GradeName, InnerGradeCode, InnerGradeName, Status, CreatedTime, EntranceYear, "
                + "ClassCount, EntranceCount, AssignCount, CityOrgId, SchoolId, SchoolingGradeId) VALUES (@GradeCode, @GradeName, @InnerGradeCode, "
                + "@InnerGradeName, @Status, @CreatedTime, @EntranceYear, @ClassCount, @EntranceCount, @AssignCount, @CityOrgId, @SchoolId, @SchoolingGradeId)",
                Values(grade));
            // Returns a fresh object with the school name, org and classes. The argument only gets
            // GradeId and CityOrg, and SchoolingGrade from the step above.
            return GetGrade(grade.GradeId);
        }

        public Boolean EditGrade(GradeInfo grade)
        {
            // All columns are overwritten, the counts included. A null CityOrg or SchoolingGrade
            // stores NULL, and false means no row has the GradeId.
            return SrmDatabase.Execute("UPDATE Grade SET GradeCode = @GradeCode, GradeName = @GradeName, InnerGradeCode = @InnerGradeCode, "
                + "InnerGradeName = @InnerGradeName, Status = @Status, CreatedTime = @CreatedTime, EntranceYear = @EntranceYear, ClassCount = @ClassCount, "
                + "EntranceCount = @EntranceCount, AssignCount = @AssignCount, CityOrgId = @CityOrgId, SchoolId = @SchoolId, "
                + "SchoolingGradeId = @SchoolingGradeId WHERE GradeId = @GradeId", Values(grade)) > 0;
        }

        /// <summary>
        /// Like GradeManager.RemoveGrade, keeps the row and sets its status to 2.
        /// </summary>
        public Boolean RemoveGrade(GradeInfo grade)
        {
            return SetGradeStatus(grade.GradeId, 2);
        }

        public GradeInfo GetGrade(Int32 gradeId)
        {
            List<GradeInfo> found = Find("g.GradeId = @GradeId", "@GradeId", gradeId);
            return found.Count == 0 ? null : found[0];
        }

        public GradeInfo GetGradeByCityOrgId(Int32 cityOrgId)
        {
            List<GradeInfo> found = Find("g.CityOrgId = @CityOrgId", "@CityOrgId", cityOrgId);
            return found.Count == 0 ? null : found[0];
        }

        public Boolean SetGradeStatus(Int32 gradeId, Byte status)
        {
            // Only the grade's row changes; its classes keep their own Status.
            return SrmDatabase.Execute("UPDATE Grade SET Status = @Status WHERE GradeId = @GradeId", "@Status", status, "@GradeId", gradeId) > 0;
        }

        /// <summary>
        /// The grades that match the condition (on alias g), fully read.
        /// </summary>
        internal static List<GradeInfo> Find(string condition, params object[] nameValuePairs)
        {
            List<GradeInfo> list = new List<GradeInfo>();
            // No ORDER BY is added here, so condition may supply one.
            foreach (DataRow row in SrmDatabase.Query(Select + " WHERE " + condition, nameValuePairs).Rows)
            {
                GradeInfo grade = new GradeInfo();
                grade.GradeId = Convert.ToInt32(row["GradeId"]);
                grade.GradeCode = SrmDatabase.ToStr(row["GradeCode"]);
                grade.GradeName = SrmDatabase.ToStr(row["GradeName"]);
                grade.InnerGradeCode = SrmDatabase.ToStr(row["InnerGradeCode"]);
                grade.InnerGradeName = SrmDatabase.ToStr(row["InnerGradeName"]);
                grade.Status = (byte)(SrmDatabase.ToInt(row["Status"]) ?? 0);
                // A NULL CreatedTime reads as default(DateTime), which is DateTime.MinValue.
                grade.CreatedTime = SrmDatabase.ToDate(row["CreatedTime"]) ?? default(DateTime);
                grade.EntranceYear = SrmDatabase.ToStr(row["EntranceYear"]);
                grade.ClassCount = (byte)(SrmDatabase.ToInt(row["ClassCount"]) ?? 0);
                grade.EntranceCount = SrmDatabase.ToInt(row["EntranceCount"]) ?? 0;
                grade.AssignCount = SrmDatabase.ToInt(row["AssignCount"]) ?? 0;
                grade.SchoolId = SrmDatabase.ToInt(row["SchoolId"]) ?? 0;
                grade.SchoolName = SrmDatabase.ToStr(row["SchoolName"]);
                grade.CityOrg = CityOrgDao.GetNode(row["CityOrgId"]);
                grade.SchoolingGrade = SchoolingGradeDao.Find(row["SchoolingGradeId"]);
                // The condition carries its own ORDER BY after the GradeId test, so classes come
                // in ClassCode order, and each class then reads its own org.
                grade.Classes = ClassDao.Find("c.GradeId = @GradeId ORDER BY c.ClassCode", "@GradeId", grade.GradeId);
                list.Add(grade);
            }
            return list;
        }

        private static object[] Values(GradeInfo grade)
        {
            return new object[]
            {
                "@GradeId", grade.GradeId, "@GradeCode", grade.GradeCode, "@GradeName", grade.GradeName, "@InnerGradeCode", grade.InnerGradeCode,
                "@InnerGradeName", grade.InnerGradeName, "@Status", grade.Status, "@CreatedTime", grade.CreatedTime, "@EntranceYear", grade.EntranceYear,
                "@ClassCount", grade.ClassCount, "@EntranceCount", grade.EntranceCount, "@AssignCount", grade.AssignCount,
                "@CityOrgId", grade.CityOrg == null ? null : (object)grade.CityOrg.OrgId, "@SchoolId", grade.SchoolId,
                "@SchoolingGradeId", grade.SchoolingGrade == null ? null : (object)grade.SchoolingGrade.SchoolingGradeId
            };
        }
    }
}
