/*
 * Runs the org, school, grade, class and framework managers against the database that the
 * TempDatabase fixture provides. Each test first makes its own region through Region and then
 * builds bureaus, schools, grades and classes under it through the helper methods. It then checks
 * the codes, type codes, tree views and removal results that the managers return. The helpers
 * chain together: a school's OrgId feeds Grade, and the GradeId that Grade returns feeds Class.
 * The static region counter gives every test a fresh region code, so the school numbering checked
 * in one test is not disturbed by schools from another.
 */
using Srm.BLL.DataCode;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.Org;
using Srm.Model.DataCode;
using Srm.Model.DTO.DataCode;
using Srm.Model.DTO.Org;
using Srm.Model.Org;
using Srm.Proxy.DataProvider;
using Xunit;

namespace Srm.Tests
{
    public class OrgTests : IClassFixture<TempDatabase>
    {
        /// <summary>
        /// Shared by every test instance, because xUnit makes a new instance for each test while a
        /// static field lives for the whole run; it only grows, so no two calls to Region produce
        /// the same code.
        /// </summary>
        private static int _regions;
        private readonly IOrgManager orgs = new OrgManager();
        private readonly ISchoolManager schools = new SchoolManager();

        /// <summary>
        /// A fresh region whose nine-character code starts the school codes.
        /// </summary>
        private static CityRegionInfo Region()
        {
            CityRegionInfo region = new CityRegionInfo();
            // The counter is raised before use, so the first call gives "3101010" + "01" =
            // "310101001" and the second gives "310101002". D2 pads to two digits, so the code
            // stays nine characters only while the count is at most 99.
            region.RegionCode = "3101010" + (++_regions).ToString("D2");
            region.CodeName = "区" + _regions;
            return new RegionManager().AddCityRegion(region);
        }

        private CityOrgInfo Bureau(string name, int parentOrgId, int regionId)
        {
            CityOrgInfo org = new CityOrgInfo();
            org.OrgName = name;
            org.Status = 1;
            org.ParentOrgId = parentOrgId;
            org.CityRegionId = regionId;
            // Org type code 1 is the type that the first test expects to read back with the name
            // 教育局.
            org.OrgType = new OrgType(1, null);
            return orgs.AddCityOrg(org);
        }

        /// <summary>
        /// Each byte becomes a SchoolingLength that carries only its code, and the names and
        /// lengths are left empty. Passing no bytes makes a school with no schooling length. A
        /// parent of 0 puts the school at the top of the tree.
        /// </summary>
        private SchoolInfo School(string name, int parentOrgId, int regionId, params byte[] schoolingLengths)
        {
            SchoolInfo school = new SchoolInfo();
            school.SchoolName = name;
            school.CityOrg = new CityOrgInfo();
            school.CityOrg.ParentOrgId = parentOrgId;
            school.CityOrg.CityRegionId = regionId;
            foreach (byte code in schoolingLengths)
            {
                school.SchoolingLengthes.Add(new SchoolingLength(code, null, 0, 0));
            }
            return schools.AddSchool(school);
        }

        /// <summary>
        /// A grade of the six-year schooling length 2, entering in the given year.
        /// </summary>
        private static GradeInfo Grade(SchoolInfo school, string year)
        {
            // Schooling length 2 is added only when it is missing, so later calls reuse the same
            // row. A new SchoolingGrade with No 1 is still stored on every call.
            IDataCodeManager codes = new DataCodeManager();
            if (codes.GetSchoolingLength(2) == null)
            {
                codes.AddSchoolingLength(new SchoolingLength(2, "小学", 6, 6));
            }
            SchoolingGrade schoolingGrade = new SchoolingGrade();
            schoolingGrade.No = 1;
            schoolingGrade.GradeName = "一年级";
            // The length is read back rather than built locally, so the grade points at the stored
            // row with its set length of 6.
            schoolingGrade.SchoolingLength = codes.GetSchoolingLength(2);
            DaoFactory.GetSchoolingGradeDao().Add(schoolingGrade);
            GradeInfo grade = new GradeInfo();
            grade.GradeName = year + "级";
            grade.EntranceYear = year;
            grade.Status = 1;
            // Ties the grade to the school through the school's OrgId. The grade's schooling grade
            // is carried on its CityOrg rather than on the grade itself.
            grade.SchoolId = school.OrgId;
            grade.CityOrg = new CityOrgInfo();
            grade.CityOrg.SchoolingGrade = schoolingGrade;
            return ((IGradeManager)new GradeManager()).AddGrade(grade);
        }

        private static ClassInfo Class(GradeInfo grade, string name)
        {
            ClassInfo _class = new ClassInfo();
            _class.ClassName = name;
            _class.GradeId = grade.GradeId;
            _class.Status = 1;
            return ((IClassManager)new ClassManager()).AddClass(_class);
        }

        [Fact]
        public void CityOrgAddedWithFrameworkEditedFoundAndRemoved()
        {
            // A parent of 0 makes the bureau a top-level org in its own new region.
            CityOrgInfo bureau = Bureau("东区教育局", 0, Region().RegionId);
            Assert.Equal("教育局", bureau.OrgType.CodeName);
            // Adding a bureau is expected to also create an OrgFramework row named after the org
            // with 机构 appended.
            Assert.Equal("东区教育局机构", SrmDatabase.Scalar("SELECT FrameworkName FROM OrgFramework WHERE CityOrgId = @Id", "@Id", bureau.OrgId));
            bureau.OrgName = "东城教育局";
            Assert.True(orgs.EditCityOrg(bureau));
            CityOrgCriteria criteria = new CityOrgCriteria();
            criteria.OrgName = "东城";
            Assert.Equal(bureau.OrgId, Assert.Single(orgs.FindCityOrgs(criteria)).OrgId);
            Assert.True(orgs.RemoveCityOrg(bureau));
            // Removal keeps the row and sets Status to 0, so GetCityOrg still finds the bureau
            // afterwards.
            Assert.Equal(0, orgs.GetCityOrg(bureau.OrgId).Status);
        }

        [Fact]
        public void SubtreeTwoTierAndAboveSchoolViews()
        {
            // Builds the tree city bureau, then district bureau, then two schools. Only the
            // primary school gets a grade, and that grade gets one class.
            int regionId = Region().RegionId;
            CityOrgInfo city = Bureau("市局", 0, regionId);
            CityOrgInfo district = Bureau("区局", city.OrgId, regionId);
            SchoolInfo primary = School("实验小学", district.OrgId, regionId, 2);
            SchoolInfo middle = School("第一中学", district.OrgId, regionId, 3);
            Class(Grade(primary, "2020"), "一班");

            // Index 0 at each level is expected to be the district and then the primary school.
            // The assertions below rely on this, since only that school has length 2 and a grade.
            CityOrgInfo school = orgs.GetCityOrg(city.OrgId).ChildrenOrg[0].ChildrenOrg[0];
            // Type codes climb by level: 3 for a school, 4 for a grade and 5 for a class.
            Assert.Equal(3, school.OrgType.OrgTypeCode);
            Assert.Equal(2, Assert.Single(school.SchoolingLengthes).SchoolingLengthCode);
            CityOrgInfo grade = Assert.Single(school.ChildrenOrg);
            Assert.Equal(4, grade.OrgType.OrgTypeCode);
            // A set length of 6 comes from the SchoolingLength(2, "小学", 6, 6) that the Grade
            // helper stores.
            Assert.Equal(6, grade.SchoolingGrade.SchoolingLength.SetSchoolingLength);
            Assert.Equal(5, Assert.Single(grade.ChildrenOrg).OrgType.OrgTypeCode);

            // From the district, the two-tier view stops at the schools and leaves their grades
            // out.
            Assert.Empty(orgs.GetTowTierCityOrg(district.OrgId).ChildrenOrg[0].ChildrenOrg);
            // With no length filter, both schools stay under the district.
            Assert.Equal(2, orgs.GetSchoolUpCityOrg(city.OrgId, null).ChildrenOrg[0].ChildrenOrg.Count);
            // Filtering on length 3 keeps only the middle school.
            CityOrgInfo up = orgs.GetSchoolUpCityOrg(city.OrgId, 3);
            Assert.Equal(middle.OrgId, Assert.Single(up.ChildrenOrg[0].ChildrenOrg).OrgId);
            // Rooted at a school that has the length, the view returns that school but leaves out
            // the grades below it.
            Assert.Empty(orgs.GetSchoolUpCityOrg(primary.OrgId, 2).ChildrenOrg);
            // A root school without the length, and a grade as root, give nothing.
            Assert.Null(orgs.GetSchoolUpCityOrg(primary.OrgId, 3));
            Assert.Null(orgs.GetSchoolUpCityOrg(grade.OrgId, null));
        }

        [Fact]
        public void SchoolAddedWithNextFreeCodeEditedFoundAndRemoved()
        {
            // School codes are the region code followed by a three-digit number, and the lowest
            // free number is used.
            CityRegionInfo region = Region();
            SchoolInfo first = School("甲校", 0, region.RegionId);
            Assert.Equal(region.RegionCode + "001", first.SchoolCode);
            Assert.Equal(region.RegionCode + "002", School("乙校", 0, region.RegionId).SchoolCode);
            // Moving the first school to 005 frees 001 while 002 stays taken, so the third school
            // gets 001 rather than 003.
            first.SchoolCode = region.RegionCode + "005";
            first.SchoolMaster = "张三";
            Assert.True(schools.EditSchool(first));
            Assert.Equal(region.RegionCode + "001", School("丙校", 0, region.RegionId).SchoolCode);

            SchoolCriteria criteria = new SchoolCriteria();
            criteria.RegionId = region.RegionId;
            criteria.SchoolName = "甲";
            SchoolInfo found = Assert.Single(schools.FindSchools(criteria));
            Assert.Equal("张三", found.SchoolMaster);
            Assert.Equal(3, found.CityOrg.OrgType.OrgTypeCode);
            // Removal is soft: the school row keeps existing with its CityOrg Status set to 0.
            Assert.True(schools.RemoveSchool(found));
            Assert.Equal(0, schools.GetSchool(first.OrgId).CityOrg.Status);
        }

        [Fact]
        public void SchoolingLengthAttachedAndDetached()
        {
            int regionId = Region().RegionId;
            SchoolInfo school = School("丁校", 0, regionId);
            SchoolCriteria criteria = new SchoolCriteria();
            criteria.RegionId = regionId;
            criteria.SchoolingLengthCode = 3;
            // The school starts with no schooling length, so a search on length 3 in its region
            // finds nothing.
            Assert.Empty(schools.FindSchools(criteria));
            // Attaching length 3 makes the school match the criterion, and detaching it below
            // removes the match again.
            Assert.True(schools.AddSchoolingLength(school.OrgId, new SchoolingLength(3, null, 0, 0)));
            Assert.Equal(school.OrgId, Assert.Single(schools.FindSchools(criteria)).OrgId);
            Assert.Equal(3, Assert.Single(schools.GetSchool(school.OrgId).SchoolingLengthes).SchoolingLengthCode);
            Assert.True(schools.RemoveSchoolingLength(school.OrgId, new SchoolingLength(3, null, 0, 0)));
            Assert.Empty(schools.FindSchools(criteria));
        }

        [Fact]
        public void EducationBureauAddedEditedAndRemovedByStatements()
        {
            // AddEducation only reports success and returns no entity, so the bureau is looked up
            // by name afterwards.
            IEducationManager education = new EducationManager();
            CityOrgInfo bureau = new CityOrgInfo();
            bureau.OrgName = "西区教育局";
            bureau.CityRegionId = Region().RegionId;
            Assert.True(education.AddEducation(bureau));
            CityOrgCriteria criteria = new CityOrgCriteria();
            criteria.OrgName = "西区教育局";
            CityOrgInfo found = Assert.Single(orgs.FindCityOrgs(criteria));
            // Type 1 and Status 1 are never set by the test, so the manager is expected to fill
            // them in.
            Assert.Equal(1, found.OrgType.OrgTypeCode);
            Assert.Equal(1, found.Status);
            found.OrgName = "西城教育局";
            Assert.True(education.EditEducation(found));
            Assert.Equal("西城教育局", orgs.GetCityOrg(found.OrgId).OrgName);
            Assert.True(education.RemoveCityOrg(found));
            Assert.Equal(0, orgs.GetCityOrg(found.OrgId).Status);
        }

        [Fact]
        public void GradeAddedWithCodeFromSchoolEditedAndClosed()
        {
            IGradeManager grades = new GradeManager();
            SchoolInfo school = School("戊校", 0, Region().RegionId);
            GradeInfo grade = Grade(school, "2021");
            // The grade code is expected to be the eight characters of the school code starting at
            // index 4, followed by 22100. A school code of region "3101010NN" + "001" therefore
            // gives "010NN001" + "22100".
            Assert.Equal(school.SchoolCode.Substring(4, 8) + "22100", grade.GradeCode);
            Assert.Equal("戊校", grade.SchoolName);
            Assert.Equal(school.OrgId, grade.CityOrg.ParentOrgId);
            // 2027 is the entrance year 2021 plus 6, the set length of schooling length 2.
            Assert.Equal("2027", grade.GraduateYear);
            grade.InnerGradeName = "一年级";
            Assert.True(grades.EditGrade(grade));
            Assert.Equal("一年级", grades.GetGradeByCityOrgId(grade.CityOrg.OrgId).InnerGradeName);
            // Closing a grade sets Status to 2 instead of deleting it, and the school then lists
            // it among its former grades.
            Assert.True(grades.RemoveGrade(grade));
            Assert.Equal(2, grades.GetGrade(grade.GradeId).Status);
            Assert.Equal(grade.GradeId, Assert.Single(schools.GetSchool(school.OrgId).GetFormerGrades()).GradeId);
        }

        [Fact]
        public void ClassesAddedWithCodesFromGradeEditedAndClosed()
        {
            IClassManager classes = new ClassManager();
            GradeInfo grade = Grade(School("己校", 0, Region().RegionId), "2022");
            // Class codes are the grade code's first 11 characters followed by a two-digit number.
            string prefix = grade.GradeCode.Substring(0, 11);
            ClassInfo one = Class(grade, "一班");
            ClassInfo two = Class(grade, "二班");
            Assert.Equal(prefix + "01", one.ClassCode);
            Assert.Equal(prefix + "02", two.ClassCode);
            Assert.Equal("2022级", one.GradeName);
            Assert.Equal("己校", one.SchoolName);
            Assert.Equal("2022", one.EntranceYear);
            Assert.Equal("一班", one.OrgName);
            // With 02 and 04 taken, the lowest free number is 01.
            one.ClassCode = prefix + "04";
            Assert.True(classes.EditClass(one));
            Assert.Equal(prefix + "01", Class(grade, "三班").ClassCode);
            Assert.Equal("二班", classes.GetClassByCityOrgId(two.CityOrg.OrgId).ClassName);
            // Closing a class also sets Status to 2 rather than deleting the row.
            Assert.True(classes.RemoveClass(two));
            Assert.Equal(2, classes.GetClass(two.ClassId).Status);
        }

        [Fact]
        public void OrgFrameworkAddedEditedAndRemoved()
        {
            IOrgFrameworkManager frameworks = new OrgFrameworkManager();
            OrgFrameworkInfo office = new OrgFrameworkInfo();
            office.FrameworkName = "办公室";
            // AddOrgFramework is expected to fill FrameworkId on the object it is given, since
            // that id is used as the parent of the next framework.
            frameworks.AddOrgFramework(office);
            OrgFrameworkInfo desk = new OrgFrameworkInfo();
            desk.FrameworkName = "文书科";
            desk.ParentOrgFrameworkId = office.FrameworkId;
            frameworks.AddOrgFramework(desk);
            desk.FrameworkName = "档案科";
            Assert.True(frameworks.EditOrgFramework(desk));
            Assert.Equal("档案科", Assert.Single(frameworks.GetOrgFramework(office.FrameworkId).ChildrenOrgFramework).FrameworkName);
            // Unlike org removal, this deletes the framework: looking it up gives null and the
            // parent has no children left.
            Assert.True(frameworks.RemoveOrgFramework(desk));
            Assert.Null(frameworks.GetOrgFramework(desk.FrameworkId));
            Assert.Empty(frameworks.GetOrgFramework(office.FrameworkId).ChildrenOrgFramework);
        }
    }
}
