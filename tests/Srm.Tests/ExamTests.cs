/*
 * Tests the exam managers on org data from SchoolRollData.Seed, which is created per test instance
 * and disposed after each test. Grade exams are created with AddExam and get subjects attached as
 * ExamineSubject rows keyed by exam and subject; ExamCriteria is used to search them. Student
 * results are built by Result as one sum plus per-subject scores. They are saved in batches
 * through ExamResultManager and read back joined with student, class and subject names. The last
 * tests cover failure paths and the EHS and graduation result batches, which update existing rows
 * instead of adding duplicates. ExamSeed makes the students and accounts used here and by other
 * test classes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Srm.BLL.Authority;
using Srm.BLL.DataCode;
using Srm.BLL.Exam;
using Srm.BLL.Org;
using Srm.BLL.SchoolRoll;
using Srm.Model.DataCode;
using Srm.Model.DTO.Authority;
using Srm.Model.DTO.Exam;
using Srm.Model.DTO.Org;
using Srm.Model.Exam;
using Srm.Model.SchoolRoll;
using Srm.Proxy.DataProvider;
using Xunit;

namespace Srm.Tests
{
    /// <summary>
    /// xUnit builds a new instance, and so a new seed, for each test and calls Dispose after it,
    /// while the TempDatabase fixture is shared by all tests of the class.
    /// </summary>
    public class ExamTests : IClassFixture<TempDatabase>, IDisposable
    {
        private readonly SchoolRollData org = SchoolRollData.Seed();

        public void Dispose()
        {
            org.Dispose();
        }

        private static int AddSubject(string name)
        {
            // Subject(0, name) leaves the id to the store; the id read from the returned subject
            // is what exams and results refer to.
            return new DataCodeManager().AddSubject(new Subject(0, name)).SubjectId;
        }

        /// <summary>
        /// Term and exam type codes may be null, as ExamResultsSavedInBulkAndFound passes them. The
        /// ExamId is read from the object AddGradeExamine returns.
        /// </summary>
        private static int AddExam(int gradeId, string year, string term, string type)
        {
            GradeExamine exam = new GradeExamine();
            exam.GradeId = gradeId;
            exam.SchoolYear = year;
            exam.TermCode = term;
            exam.ExamTypeCode = type;
            return ((IExamManager)new ExamManager()).AddGradeExamine(exam).ExamId;
        }

        [Fact]
        public void GradeExamWithSubjects()
        {
            // Adds exam type code 1 so GetGradeExamine can report its name for the exam created
            // below.
            new DataCodeManager().AddExamType(new ExamType("1", "期中考试"));
            int math = AddSubject("数学"), english = AddSubject("英语");
            int grade = org.Grades[0].GradeId, grade1 = org.Grades[1].GradeId;
            IExamManager manager = new ExamManager();

            int examId = AddExam(grade, "2009", "1", "1");
            GradeExamine exam = manager.GetGradeExamine(examId);
            Assert.Equal(org.Grades[0].GradeName, exam.GradeName);
            Assert.Equal(org.Grades[0].GradeCode, exam.GradeCode);
            Assert.Equal("期中考试", exam.ExamType.CodeName);
            Assert.Equal("上学期", exam.Term.CodeName);
            ExamineSubject subject = new ExamineSubject();
            subject.ExamId = examId;
            subject.SubjectId = math;
            subject.ExamDate = new DateTime(2009, 11, 2);
            // AddExamineSubject hands back the very instance it was given, not a copy.
            Assert.Same(subject, manager.AddExamineSubject(subject));
            ExamineSubject second = new ExamineSubject();
            second.ExamId = examId;
            second.SubjectId = english;
            manager.AddExamineSubject(second);
            subject.ExamDate = new DateTime(2009, 11, 3);
            Assert.True(manager.EditExamineSubject(subject));
            exam = manager.GetGradeExamine(examId);
            // Re-reading the exam returns both subjects. The math row carries the edited date and
            // has the subject's name joined in.
            Assert.Equal(2, exam.ExamineSubjects.Count);
            ExamineSubject got = exam.ExamineSubjects.Find(s => s.SubjectId == math);
            Assert.Equal(new DateTime(2009, 11, 3), got.ExamDate);
            Assert.Equal("数学", got.Subject.SubjectCodeName);

            exam.SchoolYear = "2010";
            Assert.True(manager.EditGradeExamine(exam));
            // A second exam for the other grade in 2010 makes the filters distinguishable. Year
            // alone matches 2 exams, and year plus term 2 matches only grade1's. Adding exam type
            // 9, which neither exam has, yields none, so the set criteria fields combine as AND.
            AddExam(grade1, "2010", "2", "1");
            // Only the first grade's exam comes back by grade id, and it carries the year changed
            // by the edit.
            Assert.Equal("2010", Assert.Single(manager.GetGradeExaminesByGradeId(grade)).SchoolYear);
            ExamCriteria criteria = new ExamCriteria();
            criteria.SchoolYear = "2010";
            Assert.Equal(2, manager.FindGradeExamines(criteria).Count);
            criteria.TermCode = "2";
            Assert.Equal(grade1, Assert.Single(manager.FindGradeExamines(criteria)).GradeId);
            criteria.ExamTypeCode = "9";
            Assert.Empty(manager.FindGradeExamines(criteria));

            Assert.True(manager.RemoveExamineSubject(second));
            Assert.Single(manager.GetGradeExamine(examId).ExamineSubjects);
            // Removing the exam also removes its remaining ExamineSubject rows, as the direct
            // count query checks. COUNT comes back as a long, hence 0L.
            Assert.True(manager.RemoveGradeExamine(exam));
            Assert.Null(manager.GetGradeExamine(examId));
            Assert.Equal(0L, SrmDatabase.Scalar("SELECT COUNT(*) FROM ExamineSubject WHERE ExamId = @Id", "@Id", examId));
        }

        /// <summary>
        /// subjectScores must alternate a subject id (int) and a score (string). For example,
        /// (chinese, "80", physics, "90") yields two subject results, while no extra arguments
        /// leaves only the sum. Sum and subjects both use result type 1.
        /// </summary>
        private static StudentExamResult Result(string studentId, int examId, string sum, params object[] subjectScores)
        {
            StudentExamResult result = new StudentExamResult();
            result.StudentId = studentId;
            result.ExamId = examId;
            result.ExamResultSum = new StudentExamResultSum();
            result.ExamResultSum.ExamResultType = 1;
            result.ExamResultSum.SumValue = sum;
            for (int i = 0; i < subjectScores.Length; i += 2)
            {
                StudentSubjectExamResult subject = new StudentSubjectExamResult();
                subject.SubjectId = (int)subjectScores[i];
                subject.ExamResultType = 1;
                subject.ExamResult = (string)subjectScores[i + 1];
                result.SubjectExamResults.Add(subject);
            }
            return result;
        }

        [Fact]
        public void ExamResultsSavedInBulkAndFound()
        {
            int chinese = AddSubject("语文"), physics = AddSubject("物理");
            ExamSeed.Student("r1", "王一", org.Class);
            ExamSeed.Student("r2", "王二", org.Class);
            ExamSeed.Student("r3", "王三", org.Class2);
            int examId = AddExam(org.Grades[2].GradeId, "2009", null, null);
            IExamResultManager manager = new ExamResultManager();

            // Three students are saved as one batch, with r3 in the second class so the class
            // filter below can exclude it.
            Assert.True(manager.SaveStudentExamResults(new List<StudentExamResult> {
                Result("r1", examId, "170", chinese, "80", physics, "90"),
                Result("r2", examId, "150", chinese, "75", physics, "75"),
                Result("r3", examId, "100", chinese, "100") }));
            // Saving r1 again with only Chinese updates that score and the sum to 175 but keeps
            // the Physics result. The save therefore merges per subject rather than replacing the
            // student's whole set.
            Assert.True(manager.SaveStudentExamResults(new List<StudentExamResult> { Result("r1", examId, "175", chinese, "85") }));

            // Still one result for r1, now carrying the student's name, class name, the exam's
            // year and the subject names.
            StudentExamResult r1 = Assert.Single(manager.GetStudentExamResultByStudentId("r1"));
            Assert.Equal("王一", r1.StudentName);
            Assert.Equal("一班", r1.ClassName);
            Assert.Equal("2009", r1.SchoolYear);
            Assert.Equal("175", r1.ExamResultSum.SumValue);
            Assert.Equal(2, r1.SubjectExamResults.Count);
            Assert.Equal("85", r1.SubjectExamResults.Find(s => s.SubjectId == chinese).ExamResult);
            Assert.Equal("物理", r1.SubjectExamResults.Find(s => s.SubjectId == physics).Subject.SubjectCodeName);
            Assert.Equal(3, manager.GetStudentExamResultByExamId(examId).Count);
            ExamResultCriteria criteria = new ExamResultCriteria();
            criteria.ClassId = org.Class;
            // With only the class set, r3 from Class2 drops out. The order r1, r2 is part of the
            // assertion.
            Assert.Equal(new[] { "r1", "r2" }, manager.FindStudentExamResults(criteria).ConvertAll(r => r.StudentId));
            criteria.StudentName = "王二";
            Assert.Equal("r2", Assert.Single(manager.FindStudentExamResults(criteria)).StudentId);

            // Removing r1's result leaves the other two results of the exam in place.
            Assert.True(manager.RemoveStudentExamResult(r1));
            Assert.Empty(manager.GetStudentExamResultByStudentId("r1"));
            Assert.Equal(2, manager.GetStudentExamResultByExamId(examId).Count);
        }

        [Fact]
        public void BulkSaveIsAllOrNothingAndMissingRowsGiveNullOrFalse()
        {
            IExamResultManager results = new ExamResultManager();
            // A batch with a null entry returns false and leaves no row for x1, so the valid first
            // entry is not kept either.
            Assert.False(results.SaveStudentExamResults(new List<StudentExamResult> { Result("x1", 99, "60"), null }));
            Assert.Empty(results.GetStudentExamResultByStudentId("x1"));
            IExamManager exams = new ExamManager();
            ExamineSubject missing = new ExamineSubject();
            // ExamId -1 matches no row, so edit and remove report false rather than throwing.
            missing.ExamId = -1;
            missing.SubjectId = 1;
            Assert.False(exams.EditExamineSubject(missing));
            Assert.False(exams.RemoveExamineSubject(missing));
        }

        private static EhsStudentExamResult Ehs(string subjectId, string score)
        {
            EhsStudentExamResult result = new EhsStudentExamResult();
            result.StudentId = "e1";
            result.SubjectId = subjectId;
            result.ExamResult = score;
            return result;
        }

        /// <summary>
        /// Each call makes a new object with no ExamResultId set, and CreateTime is taken when it
        /// is built.
        /// </summary>
        private static StudentGraduateExamResult Graduate(int subjectId, string score)
        {
            StudentGraduateExamResult result = new StudentGraduateExamResult();
            result.StudentId = "g1";
            result.Subject = new Subject(subjectId);
            result.ExamResultType = 1;
            result.ExamResult = score;
            result.ExamYear = "2010";
            result.CreateTime = DateTime.Now;
            return result;
        }

        [Fact]
        public void GraduationResultBatchesInsertThenUpdate()
        {
            IEhsStudentExamResultManager ehs = new EhsStudentExamResultManager();
            // The second batch overwrites subject 01 and leaves 02. The raw query ordered by
            // SubjectId checks that no extra row appeared.
            ehs.SaveEhsStudentExamResult(new List<EhsStudentExamResult> { Ehs("01", "A"), Ehs("02", "B") });
            ehs.SaveEhsStudentExamResult(new List<EhsStudentExamResult> { Ehs("01", "A+") });
            DataTable rows = SrmDatabase.Query("SELECT ExamResult FROM EhsStudentExamResult WHERE StudentId = 'e1' ORDER BY SubjectId");
            Assert.Equal(new object[] { "A+", "B" }, new[] { rows.Rows[0][0], rows.Rows[1][0] });

            IStudentGraduateExamResultManager graduate = new StudentGraduateExamResultManager();
            StudentGraduateExamResult first = Graduate(5, "80");
            // Saving stores the generated ExamResultId back on first, which the later comparison
            // with the row's id relies on.
            graduate.SaveStudentGraduateExamResultManager(new List<StudentGraduateExamResult> { first, Graduate(6, "70") });
            first.ExamResult = "85";
            graduate.SaveStudentGraduateExamResultManager(new List<StudentGraduateExamResult> { first });
            // A new object with no id but the same student, subject and year still updates the
            // existing row, so the table keeps two rows. The id column comes back as a long, hence
            // the cast.
            graduate.SaveStudentGraduateExamResultManager(new List<StudentGraduateExamResult> { Graduate(6, "72") });
            rows = SrmDatabase.Query("SELECT ExamResultId, ExamResult FROM StudentGraduateExamResult WHERE StudentId = 'g1' ORDER BY SubjectId");
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal((long)first.ExamResultId, rows.Rows[0][0]);
            Assert.Equal(new object[] { "85", "72" }, new[] { rows.Rows[0][1], rows.Rows[1][1] });

            // A result that fails to save stops the batch, and the caller is told.
            Assert.ThrowsAny<Exception>(() => ehs.SaveEhsStudentExamResult(new List<EhsStudentExamResult> { Ehs("03", "C"), null }));
            // Unlike SaveStudentExamResults, which returns false for a batch holding null, these
            // two managers let the failure surface as an exception.
            Assert.ThrowsAny<Exception>(() => graduate.SaveStudentGraduateExamResultManager(new List<StudentGraduateExamResult> { Graduate(7, "60"), null }));
        }
    }

    /// <summary>
    /// Students in the classes of SchoolRollData and accounts, made through their managers.
    /// </summary>
    internal static class ExamSeed
    {
        /// <summary>
        /// Builds the student with SchoolRollData.NewStudent, using sex code "1" and the first
        /// grade of a SchoolRollData.Seed() result, then returns what StudentHelper.NewEntity gives
        /// back.
        /// </summary>
        public static Student Student(string studentId, string name, int classId)
        {
            return new StudentHelper().NewEntity(SchoolRollData.NewStudent(studentId, name, "1", SchoolRollData.Seed().Grades[0].GradeId, classId));
        }

        /// <summary>
        /// Each account gets its own framework named after the person and the password pw- plus the
        /// user name, which the import test uses to log in. The framework returned by
        /// AddOrgFramework is attached before AddAccount.
        /// </summary>
        public static AccountInfo Account(string userName, string name)
        {
            OrgFrameworkInfo framework = new OrgFrameworkInfo();
            framework.FrameworkName = name + "科室";
            AccountInfo account = new AccountInfo();
            account.UserName = userName;
            account.Password = "pw-" + userName;
            account.Name = name;
            account.Status = 1;
            account.OrgFramework = ((IOrgFrameworkManager)new OrgFrameworkManager()).AddOrgFramework(framework);
            return new AccountManager().AddAccount(account);
        }
    }
}
