/*
 * Checks the class-placement waiting list, admission applications, class history, outside
 * applications and the Ehs/Ers records against the shared seed that SchoolRollData provides. Each
 * test makes its own students, with ids such as "w1" or "m1", through StudentHelper, so tests
 * sharing the seeded school do not see each other's rows. School + 1 and School + 5 serve as other
 * org ids for which no school row is made. The constructor copies the ids it needs from the seed,
 * and Dispose clears the seeded grades' code caches after every test.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.SchoolRoll;
using Srm.BLL.SchoolRoll.Ehs;
using Srm.BLL.SchoolRoll.Ers;
using Srm.Model.DTO.SchoolRoll;
using Srm.Model.DTO.SchoolRoll.Ehs;
using Srm.Model.DTO.SchoolRoll.Ers;
using Srm.Model.SchoolRoll;
using Xunit;

namespace Srm.Tests
{
    /// <summary>
    /// Class placement queues, applications, class history and the Ehs/Ers records.
    /// </summary>
    public class SchoolRollApplyTests : IClassFixture<TempDatabase>, IDisposable
    {
        /// <summary>
        /// Seed hands back the same school and grades for each test on this database and clears
        /// their code caches first.
        /// </summary>
        private readonly SchoolRollData org = SchoolRollData.Seed();
        private readonly StudentHelper students = new StudentHelper();
        /// <summary>
        /// Year1 and Year2 are schooling grade ids, not grade ids, because the waiting list is
        /// searched by school and schooling grade.
        /// </summary>
        private readonly int School, Grade, Class, Class2, Year1, Year2;

        public SchoolRollApplyTests()
        {
            School = org.School;
            Grade = org.Grades[0].GradeId;
            Class = org.Class;
            Class2 = org.Class2;
            Year1 = org.Grades[0].SchoolingGrade.SchoolingGradeId;
            Year2 = org.Grades[1].SchoolingGrade.SchoolingGradeId;
        }

        public void Dispose()
        {
            org.Dispose();
        }

        /// <summary>
        /// Builds a queue entry that carries only the key fields; the other fields keep their
        /// defaults.
        /// </summary>
        private static WaitingAssignClass Entry(string studentId, int orgId, WaitingAssignClass.AssignClassType type)
        {
            WaitingAssignClass entry = new WaitingAssignClass();
            entry.StudentId = studentId;
            entry.OrgId = orgId;
            entry.WaitingAssignClassType = type;
            return entry;
        }

        [Fact]
        public void WaitingListAddFindQueueAndRemove()
        {
            students.NewEntity(SchoolRollData.NewStudent("w1", "甲", "1", Grade, Class));
            students.NewEntity(SchoolRollData.NewStudent("w2", "乙", "2", org.Grades[1].GradeId, null));
            IWaitAssginClassManger manager = new WaitAssginClassManger();
            WaitingAssignClass entry = Entry("w1", School, WaitingAssignClass.AssignClassType.BackToSchool);
            entry.SchoolingGradeId = Year1;
            entry.AbnormalId = 5;
            // The first add returns the same object. Adding the same student, school and type
            // again returns null.
            Assert.Same(entry, manager.AddWaitingAssignClass(entry));
            Assert.Null(manager.AddWaitingAssignClass(entry));
            // Queuing by student id works only for a stored student, so an unknown id gives false.
            Assert.True(manager.AddWaitingAssignClassByStudentId(School, "w2"));
            Assert.False(manager.AddWaitingAssignClassByStudentId(School, "nobody"));
            Assert.True(manager.AddWaitingAssignClassForDistributary(School + 1, "w1", 9));

            // Only w1 is at Year1, since w2 belongs to the second grade and so shows up under
            // Year2. The sex name 男 comes from the seeded sex code "1".
            WaitingAssignClass got = Assert.Single(manager.GetWaitingAssClassesBySchoolAndGrade(School, Year1));
            Assert.Equal(new object[] { "甲", "男", 5, WaitingAssignClass.AssignClassType.BackToSchool },
                new object[] { got.StudentName, got.Sex, got.AbnormalId, got.WaitingAssignClassType });
            Assert.Equal("w2", Assert.Single(manager.GetWaitingAssClassesBySchoolAndGrade(School, Year2)).StudentId);
            WaitingAssignClass example = new WaitingAssignClass();
            example.StudentId = "w1";
            // Matching on the student id alone finds both of w1's entries, the one at School and
            // the one at School + 1.
            Assert.Equal(2, manager.FindWaitingAssClasses(example).Count);
            example.WaitingAssignClassType = WaitingAssignClass.AssignClassType.NewStudent;
            Assert.Equal(School + 1, Assert.Single(manager.FindWaitingAssClasses(example)).OrgId);

            Assert.True(manager.RemoveWaitingAssignClass(Entry("w1", School, WaitingAssignClass.AssignClassType.BackToSchool)));
            // A type of 0 drops the type from the match. After the removal above, only the
            // distributary entry with schooling grade 9 is left.
            example.WaitingAssignClassType = 0;
            Assert.Equal(9, Assert.Single(manager.FindWaitingAssClasses(example)).SchoolingGradeId);
        }

        [Fact]
        public void ApplicationApprovedQueuesTheStudentForTheAcceptingSchool()
        {
            // m1 is in the first grade with no class, so approval is expected to queue m1 under
            // Year1.
            students.NewEntity(SchoolRollData.NewStudent("m1", "丙", "1", Grade, null));
            IStudentMatriculateApplyManger applies = new StudentMatriculateApplyManger();
            StudentMatriculateApply apply = new StudentMatriculateApply();
            apply.StudentId = "m1";
            apply.StudentName = "丙";
            apply.OrgId = School;
            apply.FormerOrgId = School + 1;
            Assert.Same(apply, applies.AddStudentMatriculateApply(apply));
            Assert.True(applies.IsExist("m1", School));
            Assert.False(applies.IsExist("m1", School + 1));
            apply.ApplyContent = "转入";
            Assert.True(applies.EditStudentMatriculateApply(apply));
            Assert.True(applies.ApproveStudentMatriculateApply(new List<StudentMatriculateApply> { apply }));
            // The stored application is read back by student id to check its status and edited
            // content.
            StudentMatriculateApply stored = DaoFactory.GetStudentMatriculateApplyDao().GetEntity("m1");
            Assert.Equal(StudentMatriculateApplyStatus.PASS, stored.Status);
            Assert.Equal("转入", stored.ApplyContent);

            IWaitAssginClassManger waits = new WaitAssginClassManger();
            Assert.Equal("m1", Assert.Single(waits.GetWaitingAssClassesBySchoolAndGrade(School, Year1)).StudentId);

            // Moving the application to another school makes plain approval fail, while
            // ApplyAndApprove both stores and approves it.
            apply.OrgId = School + 5;
            Assert.False(applies.ApproveStudentMatriculateApply(new List<StudentMatriculateApply> { apply }));
            Assert.True(applies.ApplyAndApproveStudentMatriculate(new List<StudentMatriculateApply> { apply }));
            // Queued at the school that accepted last, and no more at the first.
            Assert.Empty(waits.GetWaitingAssClassesBySchoolAndGrade(School, Year1));
            Assert.Equal("m1", Assert.Single(waits.GetWaitingAssClassesBySchoolAndGrade(School + 5, Year1)).StudentId);
            // Only the application at School + 5 goes, and the earlier one at School stays.
            Assert.True(applies.RemoveStudentMatriculateApply(apply));
            Assert.False(applies.IsExist("m1", School + 5));
            Assert.True(applies.IsExist("m1", School));
        }

        [Fact]
        public void ClassHistoryListsTheClassesAStudentJoined()
        {
            Student student = students.NewEntity(SchoolRollData.NewStudent("h1", "丁", "2", Grade, Class));
            IStudentClassHistoryManager manager = new StudentClassHistoryManager();
            // Each call logs one class, and the history lists the classes in the order they were
            // logged.
            Assert.True(manager.LogClassHistroy(student, Class));
            Assert.True(manager.LogClassHistroy(student, Class2));
            List<StudentClassHistory> histories = manager.GetStudentClassHistoriesByStudentId("h1");
            Assert.Equal(new[] { "一班", "二班" }, histories.ConvertAll(h => h.Class.ClassName));
            StudentClassHistory got = manager.GetStudentClassHistory(histories[1].HistoryId);
            // Grade, school, code and name are filled in from the seeded grade and school and the
            // student's own row.
            Assert.Equal(new object[] { Class2, "2009级", "第一中学", student.StudentCode, "丁" }, new object[] {
                got.Class.ClassId, got.GradeName, got.SchoolName, got.StudentCode, got.StudentName });
            // An unknown history id gives null, and an unknown student gives an empty list.
            Assert.Null(manager.GetStudentClassHistory(-1));
            Assert.Empty(manager.GetStudentClassHistoriesByStudentId("nobody"));
        }

        [Fact]
        public void OutsideApplicationsAreAddedListedAndRemoved()
        {
            IOutsideStudentApplyManager manager = new OutsideStudentApplyManager();
            OutsideStudentApply apply = new OutsideStudentApply();
            apply.StudentId = "o1";
            apply.StudentName = "戊";
            apply.OrgId = School;
            apply.AccountId = 3;
            // Taken a second early, so that a stored time saved with less precision still counts
            // as later than it.
            DateTime before = DateTime.Now.AddSeconds(-1);
            Assert.Same(apply, manager.AddOutsideStudentApply(apply));
            // A second add of the same application returns null instead of storing a duplicate.
            Assert.Null(manager.AddOutsideStudentApply(apply));
            OutsideStudentApply got = Assert.Single(manager.GetOutsideStudentAppliesByOrgId(School));
            Assert.Equal("戊", got.StudentName);
            Assert.True(got.ApplyDateTime > before);
            Assert.Empty(manager.GetOutsideStudentAppliesByOrgId(School + 1));
            Assert.True(manager.RemoveOutsideStudentApply(got));
            Assert.Empty(manager.GetOutsideStudentAppliesByOrgId(School));
        }

        [Fact]
        public void EhsErsAndExamRecordsOfAStudent()
        {
            Student student = students.NewEntity(SchoolRollData.NewStudent("e1", "己", "1", Grade, Class));
            IEhsStudentManager ehs = new EhsStudentManager();
            EhsStudentInfo ehsInfo = new EhsStudentInfo();
            // A blank EhsStudentInfo can be hashed, which the HashSet shows by holding it as one
            // entry.
            Assert.Single(new HashSet<EhsStudentInfo> { ehsInfo });
            ehsInfo.StudentId = "e1";
            ehsInfo.IsAreaStudent = true;
            // AddEhsStudentInfo is expected to fill StudentCode from the stored student e1.
            Assert.Equal(student.StudentCode, ehs.AddEhsStudentInfo(ehsInfo).StudentCode);
            ehsInfo.Speciality = "书法";
            Assert.True(ehs.EditEhsStudentInfo(ehsInfo));
            Assert.Equal("书法", ehs.GetEhsStudentInfoByStudentCode(student.StudentCode).Speciality);
            Assert.True(ehs.GetEhsStudentInfo("e1").IsAreaStudent);
            Assert.True(ehs.RemoveEhsStudentInfo("e1"));
            Assert.Null(ehs.GetEhsStudentInfo("e1"));
            // Equals with null gives false rather than throwing.
            Assert.False(ehsInfo.Equals(ehs.GetEhsStudentInfo("e1")));

            IErsStudentManager ers = new ErsStudentManager();
            ErsStudentInfo ersInfo = new ErsStudentInfo();
            ersInfo.StudentId = "e1";
            ersInfo.ParentAddress = "南宁";
            // The student name is filled from the stored student e1.
            Assert.Equal("己", ers.AddErsStudentInfo(ersInfo).StudentName);
            ersInfo.Remark = "困难";
            Assert.True(ers.EditErsStudentInfo(ersInfo));
            Assert.Equal("困难", ers.GetErsStudentInfoByStudentCode(student.StudentCode).Remark);
            Assert.True(ers.RemoveErsStudentInfo("e1"));
            Assert.Null(ers.GetErsStudentInfo("e1"));
            Assert.False(ersInfo.Equals(ers.GetErsStudentInfo("e1")));
            // Removing Ers info that is already gone still returns true.
            Assert.True(ers.RemoveErsStudentInfo("e1"));

            IErsGraduateExamineManager exams = new ErsGraduateExamineManager();
            ErsGraduateExamine exam = new ErsGraduateExamine();
            exam.StudentId = "e1";
            exam.Score = "88";
            // AddErsGraduateExamine is expected to fill ExamId on exam, since that id is used for
            // the later get and remove.
            ErsGraduateExamine added = exams.AddErsGraduateExamine(exam);
            Assert.Equal("己", added.StudentName);
            exam.Score = "95";
            Assert.True(exams.EditErsGraduateExamine(exam));
            Assert.Equal("95", exams.GetErsGraduateExamine(exam.ExamId).Score);
            Assert.Single(exams.GetErsGraduateExamineByStudentId("e1"));
            Assert.True(exams.RemoveErsGraduateExamine(exam.ExamId));
            Assert.Empty(exams.GetErsGraduateExamineByStudentId("e1"));
        }
    }
}
