/*
 * Stores classes with raw SQL and reads them back through the shared Find. Find joins each class
 * to its grade and the grade's school, then loads the class's own city org with
 * CityOrgDao.GetNode. AddClass first creates that city org under the grade's org, inserts the row
 * and rereads it, so the returned object carries the joined names. Status changes keep the row,
 * and GradeDao.Find calls Find to fill each grade's classes.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Srm.BLL.DataInterface.Org;
using Srm.Model.DataCode;
using Srm.Model.DTO.Org;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Org
{
    /// <summary>
    /// Classes in the table Class (also mapped by the broker as Srm.Model.Org.Class), read with
    /// their grade's name and entrance year, the school's id and name, and their own city org.
    /// </summary>
    public class ClassDao : IClassDao
    {
        /// <summary>
        /// The left joins keep a class whose grade or school row is missing; the joined columns are
        /// then NULL and read as 0 or through ToStr.
        /// </summary>
        private const string Select = "SELECT c.*, g.GradeName, g.EntranceYear, g.SchoolId, s.SchoolName FROM Class c "
            + "LEFT JOIN Grade g ON g.GradeId = c.GradeId LEFT JOIN School s ON s.OrgId = g.SchoolId";

        /// <summary>
        /// Stores the class's city org first (type 5, under the grade's org) when it has no id yet.
        /// </summary>
        public ClassInfo AddClass(ClassInfo _class)
        {
            // A missing grade or a NULL CityOrgId gives 0. A new class org is then stored with no
            // parent and with region 0.
            int parentOrgId = SrmDatabase.ToInt(SrmDatabase.Scalar("SELECT CityOrgId FROM Grade WHERE GradeId = @GradeId", "@GradeId", _class.GradeId)) ?? 0;
            // The returned org replaces the class's own, so its OrgId reaches @CityOrgId in
            // Values; an org that already had an id is kept as is.
            _class.CityOrg = new CityOrgDao().AddUnitOrg(_class.CityOrg, parentOrgId, 5, _class.ClassName);
            _class.ClassId = SrmDatabase.Insert("INSERT INTO Class (ClassCode, ClassName, ClassNo, InnerClassCode, InnerClassName, ClassGloryName, CreatedTime, "
                + "ClassDirector, ClassMaster, IsVirtual, Status, ClassTypeCode, CityOrgId, GradeId) VALUES (@ClassCode, @ClassName, @ClassNo, "
                + "@InnerClassCode, @InnerClassName, @ClassGloryName, @CreatedTime, @ClassDirector, @ClassMaster, @IsVirtual, @Status, @ClassTypeCode, "
                + "@CityOrgId, @GradeId)", Values(_class));
            // Returns a fresh object read with the grade and school names; the argument only gets
            // its ClassId and CityOrg set.
            return GetClass(_class.ClassId);
        }

        public Boolean EditClass(ClassInfo _class)
        {
            // Every column is overwritten from the object, so a null CityOrg or ClassType stores
            // NULL; false when no row has the ClassId.
            return SrmDatabase.Execute("UPDATE Class SET ClassCode = @ClassCode, ClassName = @ClassName, ClassNo = @ClassNo, InnerClassCode = @InnerClassCode, "
                + "InnerClassName = @InnerClassName, ClassGloryName = @ClassGloryName, CreatedTime = @CreatedTime, ClassDirector = @ClassDirector, "
                + "ClassMaster = @ClassMaster, IsVirtual = @IsVirtual, Status = @Status, ClassTypeCode = @ClassTypeCode, CityOrgId = @CityOrgId, "
                + "GradeId = @GradeId WHERE ClassId = @ClassId", Values(_class)) > 0;
        }

        /// <summary>
        /// Like ClassManager.RemoveClass, keeps the row and sets its status to 2.
        /// </summary>
        public Boolean RemoveClass(ClassInfo _class)
        {
            return SetClassStatus(_class.ClassId, 2);
        }

        public ClassInfo GetClass(Int32 classId)
        {
            List<ClassInfo> found = Find("c.ClassId = @ClassId", "@ClassId", classId);
            return found.Count == 0 ? null : found[0];
        }

        public ClassInfo GetClassByCityOrgId(Int32 cityOrgId)
        {
            List<ClassInfo> found = Find("c.CityOrgId = @CityOrgId", "@CityOrgId", cityOrgId);
            // With no ORDER BY, the database decides which class comes first when several share
            // the org.
            return found.Count == 0 ? null : found[0];
        }

        public Boolean SetClassStatus(Int32 classId, Byte status)
        {
            return SrmDatabase.Execute("UPDATE Class SET Status = @Status WHERE ClassId = @ClassId", "@Status", status, "@ClassId", classId) > 0;
        }

        /// <summary>
        /// The classes that match the condition (on alias c), fully read.
        /// </summary>
        internal static List<ClassInfo> Find(string condition, params object[] nameValuePairs)
        {
            List<ClassInfo> list = new List<ClassInfo>();
            // condition is spliced into the text after WHERE, so it may end with an ORDER BY, as
            // GradeDao.Find passes. Values must go through nameValuePairs.
            foreach (DataRow row in SrmDatabase.Query(Select + " WHERE " + condition, nameValuePairs).Rows)
            {
                ClassInfo _class = new ClassInfo();
                _class.ClassId = Convert.ToInt32(row["ClassId"]);
                _class.ClassCode = SrmDatabase.ToStr(row["ClassCode"]);
                _class.ClassName = SrmDatabase.ToStr(row["ClassName"]);
                _class.ClassNo = (byte)(SrmDatabase.ToInt(row["ClassNo"]) ?? 0);
                _class.InnerClassCode = SrmDatabase.ToStr(row["InnerClassCode"]);
                _class.InnerClassName = SrmDatabase.ToStr(row["InnerClassName"]);
                _class.ClassGloryName = SrmDatabase.ToStr(row["ClassGloryName"]);
                // CreatedTime stays text here, while GradeDao reads its own CreatedTime as a date.
                _class.CreatedTime = SrmDatabase.ToStr(row["CreatedTime"]);
                _class.ClassDirector = SrmDatabase.ToStr(row["ClassDirector"]);
                _class.ClassMaster = SrmDatabase.ToStr(row["ClassMaster"]);
                _class.IsVirtual = SrmDatabase.ToBool(row["IsVirtual"]);
                _class.Status = (byte)(SrmDatabase.ToInt(row["Status"]) ?? 0);
                // The class type is built from its code alone, with null as the second ClassType
                // argument.
                _class.ClassType = SchoolDao.Code(row["ClassTypeCode"], k => new ClassType(k, null));
                // One more query per class: GetNode reads the org row, and its Node step also
                // calls SchoolingGradeDao.Find.
                _class.CityOrg = CityOrgDao.GetNode(row["CityOrgId"]);
                _class.GradeId = SrmDatabase.ToInt(row["GradeId"]) ?? 0;
                _class.GradeName = SrmDatabase.ToStr(row["GradeName"]);
                _class.EntranceYear = SrmDatabase.ToStr(row["EntranceYear"]);
                _class.SchoolId = SrmDatabase.ToInt(row["SchoolId"]) ?? 0;
                _class.SchoolName = SrmDatabase.ToStr(row["SchoolName"]);
                list.Add(_class);
            }
            return list;
        }

        private static object[] Values(ClassInfo _class)
        {
            return new object[]
            {
                "@ClassId", _class.ClassId, "@ClassCode", _class.ClassCode, "@ClassName", _class.ClassName, "@ClassNo", _class.ClassNo,
                "@InnerClassCode", _class.InnerClassCode, "@InnerClassName", _class.InnerClassName, "@ClassGloryName", _class.ClassGloryName,
                "@CreatedTime", _class.CreatedTime, "@ClassDirector", _class.ClassDirector, "@ClassMaster", _class.ClassMaster,
                "@IsVirtual", _class.IsVirtual, "@Status", _class.Status,
                "@ClassTypeCode", _class.ClassType == null ? null : _class.ClassType.ClassTypeCode,
                "@CityOrgId", _class.CityOrg == null ? null : (object)_class.CityOrg.OrgId, "@GradeId", _class.GradeId
            };
        }
    }
}
