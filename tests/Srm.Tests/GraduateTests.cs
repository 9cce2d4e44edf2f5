/*
 * Tests building, numbering, storing and searching graduation registers for a class. Both
 * StudentGraduateManager and the manager of the Former namespace are covered; the Former one keeps
 * its own store. The constructor gives each test its own school, grade, class and four students,
 * and records each student's graduation exam score for the current year through Exam.
 * CreateStudentGraduate turns those into unsaved register rows with a pass or fail result.
 * EditStudentGraduate saves them and assigns certificate numbers, which Code rebuilds for
 * comparison. Later tests change scores, add students whose ids lie inside others' ids, and mark
 * rows for removal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Srm.BLL.DataCode;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.Exam;
using Srm.BLL.Org;
using Srm.BLL.SchoolRoll;
using Srm.BLL.StudentGraduate;
using Srm.Model.DataCode;
using Srm.Model.DTO.DataCode;
using Srm.Model.DTO.Exam;
using Srm.Model.DTO.Org;
using Srm.Model.Org;
using Srm.Model.SchoolRoll;
using Xunit;
using Former = Srm.BLL.StudentGraduate.Former;
using Graduate = Srm.Model.SchoolRoll.StudentGraduate;

namespace Srm.Tests
{
    public class GraduateTests : IClassFixture<TempDatabase>
    {
        /// <summary>
        /// Counts constructed instances. xUnit makes one per test, so each test gets a new number n
        /// for its school name, inner code and student ids in the shared database.
        /// </summary>
        private static int _schools;
        private static readonly string Year = DateTime.Now.Year.ToString();
        /// <summary>
        /// Last two digits of the four-digit year, used as the certificate prefix.
        /// </summary>
        private static readonly string Yy = Year.Substring(2, 2);
        private readonly IStudentGraduateManager manager = new StudentGraduateManager();
        private readonly ClassInfo _class;
        private readonly int _school, _gradeOrg;
        private readonly string _inner, A, B, C;

        /// <summary>
        /// For each test a fresh junior school (schooling length 2, inner code 000n, region code
        /// 450104001) with one class entering two years ago. Its students A and B passed this year's
        /// graduation exam, C failed it, D has left school.
        /// </summary>
        public GraduateTests()
        {
            int n = ++_schools;
            // Zero-padded to four digits, for example n = 1 gives 0001.
            _inner = n.ToString("D4");
            IDataCodeManager codes = new DataCodeManager();
            // The database persists across the tests of the class, so the schooling lengths and
            // sex types are added only by the first test to run. Finding length 2 stands in the
            // check for all four rows.
            if (codes.GetSchoolingLength(2) == null)
            {
                codes.AddSchoolingLength(new SchoolingLength(2, "初中", 3, 12));
                codes.AddSchoolingLength(new SchoolingLength(3, "高中", 3, 15));
                codes.AddSexType(new SexType("1", "男"));
                codes.AddSexType(new SexType("2", "女"));
            }
            CityRegionInfo region = new CityRegionInfo();
            region.RegionCode = "450104001";
            region.CodeName = "江南区";
            SchoolInfo school = new SchoolInfo();
            school.SchoolName = "第" + n + "中学";
            school.InnerSchoolCode = _inner;
            school.CityOrg = new CityOrgInfo();
            // The RegionId of the newly added city region becomes the school's region, whose code
            // feeds the certificate number.
            school.CityOrg.CityRegionId = new RegionManager().AddCityRegion(region).RegionId;
            _school = ((ISchoolManager)new SchoolManager()).AddSchool(school).OrgId;
            _class = AddClass(2, out _gradeOrg);

            A = AddStudent(n, 1, "甲", Student.StudentStatus.NORMAL, "80");
            B = AddStudent(n, 2, "乙", Student.StudentStatus.NORMAL, "75");
            C = AddStudent(n, 3, "丙", Student.StudentStatus.NORMAL, "50");
            // D still gets an exam score, so only its status keeps it out of the register (three
            // rows), while score tables list all four students.
            AddStudent(n, 4, "丁", Student.StudentStatus.LEAVESCHOOL, "90");
        }

        /// <summary>
        /// A class of the school in a grade of that schooling length entering two years ago.
        /// </summary>
        private ClassInfo AddClass(byte schoolingLength, out int gradeOrg)
        {
            SchoolingGrade schoolingGrade = new SchoolingGrade();
            schoolingGrade.No = 3;
            schoolingGrade.SchoolingLength = new DataCodeManager().GetSchoolingLength(schoolingLength);
            // The schooling grade row is stored through the DAO before the grade refers to it.
            DaoFactory.GetSchoolingGradeDao().Add(schoolingGrade);
            GradeInfo grade = new GradeInfo();
            // The class enters two years before the current year; BeginYm is later checked as that
            // year followed by 09.
            grade.EntranceYear = (DateTime.Now.Year - 2).ToString();
            grade.GradeName = grade.EntranceYear + "级";
            grade.Status = 1;
            grade.SchoolId = _school;
            grade.CityOrg = new CityOrgInfo();
            grade.CityOrg.SchoolingGrade = schoolingGrade;
            grade = ((IGradeManager)new GradeManager()).AddGrade(grade);
            // The grade's org id is passed out for the grade-level roster; the class's own org id
            // comes from the returned ClassInfo.
            gradeOrg = grade.CityOrg.OrgId;
            ClassInfo info = new ClassInfo();
            info.ClassName = "一班";
            info.GradeId = grade.GradeId;
            info.Status = 1;
            return ((IClassManager)new ClassManager()).AddClass(info);
        }

        /// <summary>
        /// A student of 张家界市 with a code of the usual 16 digits given here, so that no code cache
        /// is used.
        /// </summary>
        private string AddStudent(int n, int k, string name, byte status, string score, string id = null, ClassInfo inClass = null)
        {
            Student student = new Student();
            // Without an explicit id, the id is g, n, a dash and k, for example g1-2. The
            // Substring(1) ids used in the tests, like 1-1, lie inside such an id.
            student.StudentId = id ?? "g" + n + "-" + k;
            student.NationRegionName = "张家界市";
            // Worked for n = 1, k = 2: 45010120 + 001 + 2 + 0002 = 4501012000120002, sixteen
            // digits. The digit before the last four is 2 only for k = 2, matching that student's
            // sex code.
            student.StudentCode = "45010120" + n.ToString("D3") + (k == 2 ? "2" : "1") + k.ToString("D4");
            student.StudentName = name;
            student.SexType = new SexType(k == 2 ? "2" : "1", null);
            student.Class = (inClass ?? _class).ClassId;
            student.Status = status;
            new StudentHelper().NewEntity(student);
            // Every student gets a graduation exam score when created, including one who has left
            // school.
            Exam(student.StudentId, score);
            return student.StudentId;
        }

        internal static void Exam(string studentId, string score)
        {
            StudentGraduateExamResult result = new StudentGraduateExamResult();
            result.StudentId = studentId;
            result.Subject = new Subject(1);
            result.ExamResultType = 1;
            result.ExamResult = score;
            result.ExamYear = Year;
            result.CreateTime = DateTime.Now;
            // Saving again for the same student, subject and year replaces the score, which later
            // tests rely on to change a student's result.
            new StudentGraduateExamResultManager().SaveStudentGraduateExamResultManager(new List<StudentGraduateExamResult> { result });
        }

        private static Graduate Of(List<Graduate> list, string studentId)
        {
            return list.Find(g => g.StudentId == studentId);
        }

        /// <summary>
        /// The certificate number: two-digit year, schooling length, result, inner school code,
        /// characters 4-5 of the region code, serial.
        /// </summary>
        private string Code(string result, int serial)
        {
            // Worked for n = 1, passed, serial 1: Yy + 2 + 2 + 0001 + 04 + 0001. The 2 after the
            // year is the junior schooling length, so this helper fits only classes of length 2.
            return Yy + "2" + result + _inner + "04" + serial.ToString("D4");
        }

        [Fact]
        public void ClassRegisterBuiltSavedWithSequentialCertificateNumbersAndFound()
        {
            // Three rows because D has left school. GraduateId 0 on each shows nothing has been
            // stored yet.
            List<Graduate> register = manager.CreateStudentGraduate(_class.ClassId);
            Assert.Equal(3, register.Count);
            Assert.All(register, g => Assert.Equal(0, g.GraduateId));
            Assert.Equal("2", Of(register, A).EducationalResultCode);
            Assert.Equal("1", Of(register, C).EducationalResultCode);
            Assert.Equal((DateTime.Now.Year - 2) + "09", Of(register, A).BeginYm);
            // The asserted CityName is the student's NationRegionName without its final 市.
            Assert.Equal("张家界", Of(register, A).CityName);
            Assert.True(manager.EditStudentGraduate(register));

            List<Graduate> stored = manager.GetStudentGraduate(_class.ClassId);
            Assert.Equal(3, stored.Count);
            // Serials count separately per result: passed A and B get 1 and 2, and failed C gets
            // 1.
            Assert.Equal(Code("2", 1), Of(stored, A).GraduateCode);
            Assert.Equal(Code("2", 2), Of(stored, B).GraduateCode);
            Assert.Equal(Code("1", 1), Of(stored, C).GraduateCode);
            Assert.Equal("女", Of(stored, B).SexType.CodeName);
            Assert.Equal((byte)2, Of(stored, B).SchoolingLengthCode);
            StudentGraduateCriteria criteria = new StudentGraduateCriteria();
            criteria.GraduateCode = Code("2", 2);
            // The certificate number search finds exactly B.
            Assert.Equal(B, Assert.Single(manager.FindStudentGraduate(criteria)).StudentId);
        }

        [Fact]
        public void JuniorResultJudgedFromThisYearsExamResults()
        {
            Assert.True(manager.EditStudentGraduate(manager.CreateStudentGraduate(_class.ClassId)));
            List<Graduate> again = manager.CreateStudentGraduate(_class.ClassId);
            // Recreating against a saved register with unchanged results marks every row
            // ChangeType 1.
            Assert.All(again, g => Assert.Equal(1, g.ChangeType));

            // New scores replace the old ones, so A falls to a fail and C rises to a pass. The
            // recreated register marks a pass turned fail as 2 and a fail turned pass as 3, while
            // B stays 1.
            Exam(A, "40");
            Exam(C, "70");
            again = manager.CreateStudentGraduate(_class.ClassId);
            Assert.Equal(2, Of(again, A).ChangeType);
            Assert.Equal(1, Of(again, B).ChangeType);
            Assert.Equal(3, Of(again, C).ChangeType);

            // A failing newcomer whose id stands inside A's is neither taken as registered nor as passed.
            string inner = AddStudent(_schools, 5, "戊", Student.StudentStatus.NORMAL, "50", A.Substring(1));
            Assert.Equal("1", Of(manager.CreateStudentGraduate(_class.ClassId), inner).EducationalResultCode);
        }

        [Fact]
        public void SeniorResultJudgedFromExamResults()
        {
            // A senior class with schooling length 3 in the same school; its grade org id is not
            // needed.
            ClassInfo senior = AddClass(3, out _);
            string passed = AddStudent(_schools, 6, "庚", Student.StudentStatus.NORMAL, "80", null, senior);
            string inner = AddStudent(_schools, 7, "辛", Student.StudentStatus.NORMAL, "50", passed.Substring(1), senior);
            List<Graduate> register = manager.CreateStudentGraduate(senior.ClassId);
            Assert.Equal("2", Of(register, passed).EducationalResultCode);
            Assert.Equal("1", Of(register, inner).EducationalResultCode);
            // The Former manager is held to the same whole-id matching for the senior class.
            Assert.Equal("1", Of(new Former.StudentGraduateManager().CreateStudentGraduate(senior.ClassId), inner).EducationalResultCode);
        }

        [Fact]
        public void RosterOfAClassOrGradeAndSubjectScores()
        {
            Assert.True(manager.EditStudentGraduate(manager.CreateStudentGraduate(_class.ClassId)));
            // The class org with arguments 1 and 2 yields the two passing students. The grade org
            // with 2 and 1 yields only the failing one.
            DataTable passed = manager.GraduateStudentRoster(_class.CityOrg.OrgId, 1, 2).Tables[0];
            Assert.Equal(2, passed.Rows.Count);
            Assert.Equal("一班", passed.Rows[0]["ClassName"]);
            DataTable failed = manager.GraduateStudentRoster(_gradeOrg, 2, 1).Tables[0];
            Assert.Equal(1, failed.Rows.Count);
            Assert.Equal("丙", failed.Rows[0]["StudentName"]);

            DataTable scores = manager.GetEtsSubjectScore(_class.ClassId).Tables[0];
            // Four rows, because D, left out of the register, still has a score. A's total equals
            // its single subject score of 80.
            Assert.Equal(4, scores.Rows.Count);
            Assert.Equal(80.0, Convert.ToDouble(scores.Select("StudentId = '" + A + "'")[0]["Total"]));
        }

        [Fact]
        public void MarkedRowsRemovedAndFailuresGiveNullOrFalse()
        {
            Assert.True(manager.EditStudentGraduate(manager.CreateStudentGraduate(_class.ClassId)));
            List<Graduate> stored = manager.GetStudentGraduate(_class.ClassId);
            // A GraduateCode of -1 marks the row, and saving the list deletes it, leaving A and B.
            Of(stored, C).GraduateCode = "-1";
            Assert.True(manager.EditStudentGraduate(stored));
            Assert.Equal(2, manager.GetStudentGraduate(_class.ClassId).Count);

            Graduate undated = new Graduate();
            undated.SchoolingLengthCode = 2;
            undated.EducationalResultCode = "1";
            // A row with no student or dates fails to save, reported as false. An unknown class id
            // gives null from CreateStudentGraduate.
            Assert.False(manager.EditStudentGraduate(new List<Graduate> { undated }));
            Assert.Null(manager.CreateStudentGraduate(-5));
        }

        [Fact]
        public void FormerRegisterInItsOwnStoreNumberedAfterTheCurrentOne()
        {
            Assert.True(manager.EditStudentGraduate(manager.CreateStudentGraduate(_class.ClassId)));
            Former.IStudentGraduateManager former = new Former.StudentGraduateManager();
            List<Graduate> register = former.CreateStudentGraduate(_class.ClassId);
            Assert.Equal(3, register.Count);
            Assert.Equal("女", Of(register, B).SexType.CodeName);
            Assert.Equal("2", Of(register, B).EducationalResultCode);
            Assert.Equal("1", Of(register, C).EducationalResultCode);
            Assert.Equal("张家界", Of(register, A).CityName);
            Assert.True(former.EditStudentGraduate(register));

            List<Graduate> stored = former.GetStudentGraduate(_class.ClassId);
            // Serials continue after those the current store used. Passed A gets 3 after 1 and 2,
            // and failed C gets 2 after 1.
            Assert.Equal(Code("2", 3), Of(stored, A).GraduateCode);
            Assert.Equal(Code("1", 2), Of(stored, C).GraduateCode);
            // Recreating against the saved Former register with unchanged results marks every row
            // ChangeType 1.
            Assert.All(former.CreateStudentGraduate(_class.ClassId), g => Assert.Equal(1, g.ChangeType));
            StudentGraduateCriteria criteria = new StudentGraduateCriteria();
            criteria.ClassId = _class.ClassId;
            criteria.StudentName = "丙";
            Assert.Equal(C, Assert.Single(former.FindStudentGraduate(criteria)).StudentId);
            // The Former roster takes the class id directly, where the current one took an org id.
            Assert.Equal(2, former.GraduateStudentRoster(_class.ClassId, 1, 2).Tables[0].Rows.Count);
            // Saving the Former register leaves the current store's three rows untouched.
            Assert.Equal(3, manager.GetStudentGraduate(_class.ClassId).Count);

            string inner = AddStudent(_schools, 5, "戊", Student.StudentStatus.NORMAL, "50", A.Substring(1));
            // The same whole-id check as in the junior test, here for the Former manager.
            Assert.Equal("1", Of(former.CreateStudentGraduate(_class.ClassId), inner).EducationalResultCode);
        }
    }
}
