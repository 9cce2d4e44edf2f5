/*
 * Integration tests for the student status-change managers: suspension, return to school, death,
 * leaving, discontinued study, repeating a grade and skipping a grade. AbnormalWorld builds a
 * shared set of orgs, grades and classes once per database connection string. Each test makes its
 * own fresh student through AbnormalWorld.Student, so tests share the orgs but never a student. A
 * typical test applies a process, edits it and audits it. It then reloads the student to check the
 * status code the audit wrote, where 1 is the value seen again after an undone audit. Finally it
 * undoes the audit or cancels the process and checks the lookups and searches that should find it.
 */
using System.Collections.Generic;
using Srm.BLL.AbnormalProcess;
using Srm.BLL.DataCode;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.Org;
using Srm.BLL.SchoolRoll;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;
using Srm.Model.DTO.DataCode;
using Srm.Model.DTO.Org;
using Srm.Model.Org;
using Srm.Model.SchoolRoll;
using Srm.Proxy.DataProvider;
using Spring.Context.Support;
using Xunit;

namespace Srm.Tests
{
    /// <summary>
    /// The orgs of a status-change test database: the root bureau (EduOrgId 1), schools A and B of
    /// the six-year length 1 and school C of length 2 only; grades 2-4 of A and 3 of B, one class
    /// each. Schooling grade ids equal the grade numbers, as the grade checker reads them.
    /// </summary>
    internal class AbnormalWorld
    {
        /// <summary>
        /// Keyed by connection string, so each database gets its own world, built once and then
        /// reused by every test instance that asks for it.
        /// </summary>
        private static readonly Dictionary<string, AbnormalWorld> _worlds = new Dictionary<string, AbnormalWorld>();
        /// <summary>
        /// Shared across all worlds, so every student name is distinct; the suspension test's name
        /// search relies on that to find exactly one record.
        /// </summary>
        private static int _students;
        /// <summary>
        /// Org ids, and class ids named by school letter and grade number, for example A3 is school
        /// A's grade-3 class; they are filled in by Build.
        /// </summary>
        public int Bureau, SchoolA, SchoolB, SchoolC, A2, A3, A4, B3;

        /// <summary>
        /// The lock serialises lookup and build, so two callers on the same database cannot both
        /// build a world.
        /// </summary>
        public static AbnormalWorld Get()
        {
            lock (_worlds)
            {
                AbnormalWorld world;
                if (!_worlds.TryGetValue(SrmDatabase.ConnectionString, out world))
                {
                    // The world is stored only after Build returns, so if Build throws nothing is
                    // cached and the next call builds again.
                    world = new AbnormalWorld();
                    world.Build();
                    _worlds[SrmDatabase.ConnectionString] = world;
                }
                return world;
            }
        }

        /// <summary>
        /// The order matters: Bureau must be set before School reads it as the parent org, the
        /// schooling lengths must exist before GetSchoolingLength(1), and the schools before their
        /// classes.
        /// </summary>
        private void Build()
        {
            CityRegionInfo region = new CityRegionInfo();
            region.RegionCode = "310105001";
            region.CodeName = "长宁";
            int regionId = new RegionManager().AddCityRegion(region).RegionId;
            CityOrgInfo bureau = new CityOrgInfo();
            bureau.OrgName = "市教育局";
            bureau.Status = 1;
            bureau.CityRegionId = regionId;
            bureau.OrgType = new OrgType(1, null);
            Bureau = ((IOrgManager)new OrgManager()).AddCityOrg(bureau).OrgId;

            IDataCodeManager codes = new DataCodeManager();
            codes.AddSchoolingLength(new SchoolingLength(1, "小学", 6, 6));
            codes.AddSchoolingLength(new SchoolingLength(2, "初中", 3, 12));
            // The array is sized 7 so that the index equals the grade number 1 to 6; slot 0 stays
            // null.
            SchoolingGrade[] schoolingGrades = new SchoolingGrade[7];
            for (byte no = 1; no <= 6; no++)
            {
                schoolingGrades[no] = new SchoolingGrade();
                schoolingGrades[no].No = no;
                schoolingGrades[no].GradeName = no + "年级";
                schoolingGrades[no].SchoolingLength = codes.GetSchoolingLength(1);
                DaoFactory.GetSchoolingGradeDao().Add(schoolingGrades[no]);
            }
            // Schools A and B use schooling length 1, whose grades were just created; school C
            // uses length 2 and gets no grades or classes.
            SchoolA = School("甲小学", regionId, 1);
            SchoolB = School("乙小学", regionId, 1);
            SchoolC = School("丙中学", regionId, 2);
            // A2, A3 and A4 give the repeat and skip tests a class one grade below and one grade
            // above A3 in the same school; school A has no grade-5 class.
            A2 = Class(SchoolA, schoolingGrades[2], "2023");
            A3 = Class(SchoolA, schoolingGrades[3], "2022");
            A4 = Class(SchoolA, schoolingGrades[4], "2021");
            B3 = Class(SchoolB, schoolingGrades[3], "2022");
        }

        /// <summary>
        /// Returns the org id of the new school, filed under the bureau, with a schooling length
        /// that carries only its id.
        /// </summary>
        private int School(string name, int regionId, byte schoolingLength)
        {
            SchoolInfo school = new SchoolInfo();
            school.SchoolName = name;
            school.CityOrg = new CityOrgInfo();
            school.CityOrg.ParentOrgId = Bureau;
            school.CityOrg.CityRegionId = regionId;
            school.SchoolingLengthes.Add(new SchoolingLength(schoolingLength, null, 0, 0));
            return ((ISchoolManager)new SchoolManager()).AddSchool(school).OrgId;
        }

        /// <summary>
        /// Adds a grade from the given schooling grade, then a single class in it, and returns the
        /// class id.
        /// </summary>
        private static int Class(int schoolId, SchoolingGrade schoolingGrade, string year)
        {
            GradeInfo grade = new GradeInfo();
            grade.GradeName = schoolingGrade.GradeName;
            grade.EntranceYear = year;
            grade.Status = 1;
            grade.SchoolId = schoolId;
            grade.CityOrg = new CityOrgInfo();
            grade.CityOrg.SchoolingGrade = schoolingGrade;
            grade = ((IGradeManager)new GradeManager()).AddGrade(grade);
            // The helper comes from the Spring registry under the name "StudentCodeHelper". Both
            // of its caches are cleared for the new grade id, so no code cached under that id
            // carries over into this world.
            IStudentCodeHelper codes = (IStudentCodeHelper)ContextRegistry.GetContext().GetObject("StudentCodeHelper");
            codes.ClearStudentCodeCache(grade.GradeId);
            codes.ClearInnerStudentCodeCache(grade.GradeId);
            // The leading underscore is needed because class is a keyword.
            ClassInfo _class = new ClassInfo();
            _class.ClassName = "一班";
            _class.GradeId = grade.GradeId;
            _class.Status = 1;
            return ((IClassManager)new ClassManager()).AddClass(_class).ClassId;
        }

        /// <summary>
        /// A new student in school in that class.
        /// </summary>
        public static Student Student(int classId)
        {
            Student student = new Student();
            student.StudentName = "学生" + (++_students);
            student.SexType = new SexType("1", "男");
            student.Class = classId;
            // The grade id is read back from the class, so the student's grade always matches its
            // class.
            student.GradeId = ((IClassManager)new ClassManager()).GetClass(classId).GradeId;
            // Status 1 is the value the tests expect to see again after an audit is undone.
            student.Status = 1;
            // The student returned by NewEntity is what the tests use, including its id and its
            // StudentCode.
            return new StudentHelper().NewEntity(student);
        }

        /// <summary>
        /// Re-reads the student from the database, because audits change the stored row, not the
        /// object a test holds.
        /// </summary>
        public static Student Reload(Student student)
        {
            return new StudentHelper().GetEntityFromID(student.StudentId, null);
        }

        /// <summary>
        /// The student suspended by an agreed suspension (status 50).
        /// </summary>
        public SuspendSchooling Suspended(Student student)
        {
            // Applies at school A whatever the student's class is; the tests only pass students of
            // A3.
            ISuspendSchoolingManager manager = new SuspendSchoolingManager();
            SuspendSchooling suspension = SuspendSchooling.CreateSuspendSchooling();
            suspension.StudentId = student.StudentId;
            suspension.SchoolId = SchoolA;
            suspension = manager.ApplySuspendSchooling(suspension);
            // Agreed by account 9; a failed audit fails the calling test here.
            Assert.True(manager.AuditSuspendSchooling(suspension.AbnormalId, 9, true, "同意"));
            // Re-read, so the caller gets the record as the audit left it.
            return manager.GetSuspendSchooling(suspension.AbnormalId);
        }
    }

    public class AbnormalTests : IClassFixture<TempDatabase>
    {
        /// <summary>
        /// xUnit makes a new instance for each test, but after the first call Get returns the
        /// cached world.
        /// </summary>
        private readonly AbnormalWorld world = AbnormalWorld.Get();

        [Fact]
        public void AuditStateMachine()
        {
            // Runs on the entity alone, with no database. It traces the transitions: an unaudited
            // record cannot have its audit undone. A refusal gives DisagreeStatus, which blocks
            // both cancelling and a second audit until the audit is undone. An agreement records
            // the auditor (7). After the audit is undone and the record is cancelled, no audit is
            // accepted.
            SuspendSchooling s = SuspendSchooling.CreateSuspendSchooling();
            Assert.Equal(AbnormalProcessStatus.NotAuditStatus, s.Status);
            Assert.False(s.CancelAudit());
            Assert.True(s.Audit(7, false, "no"));
            Assert.Equal(AbnormalProcessStatus.DisagreeStatus, s.Status);
            Assert.False(s.Cancel());
            Assert.False(s.Audit(7, true, "again"));
            Assert.True(s.CancelAudit());
            Assert.True(s.Audit(7, true, "yes"));
            Assert.Equal(AbnormalProcessStatus.AgreeStatus, s.Status);
            Assert.Equal(7, s.AuditAccountId);
            Assert.True(s.CancelAudit());
            Assert.True(s.Cancel());
            Assert.Equal(AbnormalProcessStatus.CancelStatus, s.Status);
            Assert.False(s.Audit(7, true, "late"));
        }

        [Fact]
        public void SuspensionAppliedEditedAuditedUndoneAndCancelled()
        {
            ISuspendSchoolingManager manager = new SuspendSchoolingManager();
            Student student = AbnormalWorld.Student(world.A3);
            SuspendSchooling suspension = SuspendSchooling.CreateSuspendSchooling();
            suspension.StudentId = student.StudentId;
            suspension.SchoolId = world.SchoolA;
            suspension.SuspendReason = "病";
            // Applying fills the record from the student. The audit org is the bureau, because
            // school A was created with the bureau as its parent. The origin class is A3, and the
            // schooling grade is 3, taken from the grade the class was built on.
            suspension = manager.ApplySuspendSchooling(suspension);
            Assert.Equal(world.Bureau, suspension.AuditOrgId);
            Assert.Equal(world.A3, suspension.OriginClassId);
            Assert.Equal("3年级", suspension.OriginGradeName);
            Assert.Equal(3, suspension.SchoolingGradeId);
            Assert.Equal("甲小学", suspension.SchoolName);
            Assert.Equal(student.StudentCode, suspension.Student.StudentCode);
            suspension.SuspendReason = "伤";
            Assert.True(manager.EditSuspendSchooling(suspension));

            // Each test audits under its own account id (11 here), so lookups by auditor find
            // exactly its own record even though all tests share one database.
            Assert.True(manager.AuditSuspendSchooling(suspension.AbnormalId, 11, true, "同意"));
            // An agreed suspension sets the student's status to 50.
            Assert.Equal(50, AbnormalWorld.Reload(student).Status);
            SuspendSchooling found = Assert.Single(manager.GetSuspendSchoolingsByAuditAcountId(11));
            // Shows that the edit made before the audit was saved.
            Assert.Equal("伤", found.SuspendReason);
            Assert.Equal(AbnormalProcessStatus.AgreeStatus, found.Status);
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.StudentName = student.StudentName;
            criteria.Status = AbnormalProcessStatus.AgreeStatus;
            Assert.Single(manager.FindSuspendSchoolings(criteria));
            // An agreed suspension cannot be cancelled; first its audit is undone, which puts the
            // student back to status 1, and only then does cancelling succeed.
            Assert.False(manager.CancelSuspendSchooling(suspension.AbnormalId));

            Assert.True(manager.CancelSuspendSchoolingAudit(suspension.AbnormalId));
            Assert.Equal(1, AbnormalWorld.Reload(student).Status);
            Assert.True(manager.CancelSuspendSchooling(suspension.AbnormalId));
            Assert.Equal(AbnormalProcessStatus.CancelStatus, manager.GetSuspendSchooling(suspension.AbnormalId).Status);
            // Cancelled records are still listed by school.
            Assert.Contains(manager.GetSuspendSchoolingsBySchoolId(world.SchoolA), s => s.AbnormalId == suspension.AbnormalId);
        }

        [Fact]
        public void ReturnAfterSuspensionAuditedAndPlacedInAClass()
        {
            IBackToSchoolManager manager = new BackToSchoolManager();
            Student student = AbnormalWorld.Student(world.A3);
            SuspendSchooling suspension = world.Suspended(student);
            BackToSchool back = BackToSchool.CreateBackToSchool();
            back.StudentId = student.StudentId;
            back.SchoolId = world.SchoolA;
            // The return is linked to the agreed suspension; the application keeps that link and
            // takes schooling grade 3 from the student's class.
            back.SuspendSchooling = suspension;
            back = manager.ApplyBackToSchool(back);
            Assert.Equal(suspension.AbnormalId, back.SuspendSchooling.AbnormalId);
            Assert.Equal(3, back.SchoolingGradeId);
            back.BackReason = "痊愈";
            Assert.True(manager.EditBackToSchool(back));

            Assert.True(manager.AuditBackToSchool(back.AbnormalId, 12, true, "同意"));
            Student returned = AbnormalWorld.Reload(student);
            // An agreed return sets the status back to 1 but leaves the student without a class,
            // so the student waits for a class under school A, grade 3.
            Assert.Equal(1, returned.Status);
            Assert.Null(returned.Class);
            IWaitAssginClassManger waiting = new WaitAssginClassManger();
            // Single holds only because no other test leaves a student waiting in school A grade
            // 3; the refused-return test checks that it leaves the list empty.
            Assert.Equal(student.StudentId, Assert.Single(waiting.GetWaitingAssClassesBySchoolAndGrade(world.SchoolA, 3)).StudentId);
            Assert.False(manager.CancelBackToSchool(back.AbnormalId));

            // Placing the student in A3 writes the class to both the student and the return
            // record, and takes the student off the waiting list.
            Assert.True(manager.SelectClass(back.AbnormalId, world.A3));
            Assert.Equal(world.A3, AbnormalWorld.Reload(student).Class);
            Assert.Empty(waiting.GetWaitingAssClassesBySchoolAndGrade(world.SchoolA, 3));
            BackToSchool placed = Assert.Single(manager.GetBackToSchoolsByAuditAcountId(12));
            Assert.Equal(world.A3, placed.ClassId);
            Assert.Equal("痊愈", placed.BackReason);
            Assert.Contains(manager.GetBackToSchoolsBySchoolId(world.SchoolA), b => b.AbnormalId == placed.AbnormalId);
        }

        [Fact]
        public void ReturnRefusedUnlessSuspendedAndUndoneBackIntoSuspension()
        {
            IBackToSchoolManager manager = new BackToSchoolManager();
            IAbnormalProcessCommonMethod common = new AbnormalProcessCommonMethod();
            Student student = AbnormalWorld.Student(world.A3);
            BackToSchool back = BackToSchool.CreateBackToSchool();
            back.StudentId = student.StudentId;
            back.SchoolId = world.SchoolA;
            // A student who is not suspended cannot return, so the application gives null instead
            // of a record.
            Assert.False(common.CanBeBackToSchool(student.StudentId));
            Assert.Null(manager.ApplyBackToSchool(back));

            back.SuspendSchooling = world.Suspended(student);
            Assert.True(common.CanBeBackToSchool(student.StudentId));
            back = manager.ApplyBackToSchool(back);
            // A pending return makes the student ineligible for another one.
            Assert.False(common.CanBeBackToSchool(student.StudentId));
            Assert.True(manager.AuditBackToSchool(back.AbnormalId, 9, true, null));
            // Undoing an agreed return puts the student back into suspension, with status 50 and
            // the original class A3, and leaves no one waiting for a class.
            Assert.True(manager.CancelBackToSchoolAudit(back.AbnormalId));
            Student suspended = AbnormalWorld.Reload(student);
            Assert.Equal(50, suspended.Status);
            Assert.Equal(world.A3, suspended.Class);
            IWaitAssginClassManger waiting = new WaitAssginClassManger();
            Assert.Empty(waiting.GetWaitingAssClassesBySchoolAndGrade(world.SchoolA, 3));
            // A refused return also puts no one on the waiting list.
            Assert.True(manager.AuditBackToSchool(back.AbnormalId, 9, false, "不同意"));
            Assert.Empty(waiting.GetWaitingAssClassesBySchoolAndGrade(world.SchoolA, 3));
            Assert.True(manager.CancelBackToSchoolAudit(back.AbnormalId));
            // Only after the refusal is undone and the return cancelled is the student eligible to
            // return again.
            Assert.True(manager.CancelBackToSchool(back.AbnormalId));
            Assert.True(common.CanBeBackToSchool(student.StudentId));
        }

        [Fact]
        public void DeathAuditedUndoneAndCancelled()
        {
            IDeathManager manager = new DeathManager();
            Student student = AbnormalWorld.Student(world.A3);
            Death death = Death.CreateDeath();
            death.StudentId = student.StudentId;
            death.SchoolId = world.SchoolA;
            death.DeathKind = DeathKindStatus.AbnormalDeath;
            death = manager.ApplyDeath(death);
            // Applying derives DeathKindCode from DeathKind (2 for AbnormalDeath) and sets the
            // process type to Death.
            Assert.Equal((byte)2, death.DeathKindCode);
            Assert.Equal(AbnormalProcessType.Death, death.AbnormalProcessType);
            death.DeathReason = "事故";
            death.DeathKind = DeathKindStatus.NormalDeath;
            death.DeathKindCode = 2;
            Assert.True(manager.EditDeath(death));
            Assert.Equal((byte)1, DeathKindStatus.NormalDeath.DeathKindCode);

            Assert.True(manager.AuditDeath(death.AbnormalId, 13, true, "核实"));
            // An agreed death sets status 52; undoing the audit gives 1, and only then is the
            // record cancelled.
            Assert.Equal(52, AbnormalWorld.Reload(student).Status);
            Assert.Equal("事故", Assert.Single(manager.GetDeathesByAuditAcountId(13)).DeathReason);
            Assert.True(manager.CancelDeathAudit(death.AbnormalId));
            Assert.Equal(1, AbnormalWorld.Reload(student).Status);
            Assert.True(manager.CancelDeath(death.AbnormalId));
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.SchoolId = world.SchoolA;
            criteria.Status = AbnormalProcessStatus.CancelStatus;
            // Only this test cancels a death at school A, so the search by school and CancelStatus
            // finds exactly this record.
            Assert.Equal(death.AbnormalId, Assert.Single(manager.FindDeathes(criteria)).AbnormalId);
        }

        [Fact]
        public void LeavingRefusedThenAgreed()
        {
            ILeaveSchoolManager manager = new LeaveSchoolManager();
            Student student = AbnormalWorld.Student(world.A3);
            LeaveSchool leave = LeaveSchool.CreateLeaveSchool();
            leave.StudentId = student.StudentId;
            leave.SchoolId = world.SchoolA;
            leave = manager.ApplyLeaveSchool(leave);
            leave.LeaveReason = "违纪";
            Assert.True(manager.EditLeaveSchool(leave));
            // A refusal leaves the student at status 1 and stores the remark. Like an agreement,
            // it blocks cancelling until the audit is undone.
            Assert.True(manager.AuditLeaveSchool(leave.AbnormalId, 14, false, "不同意"));
            Assert.Equal(1, AbnormalWorld.Reload(student).Status);
            Assert.Equal("不同意", manager.GetLeaveSchool(leave.AbnormalId).AuditRemark);
            Assert.False(manager.CancelLeaveSchool(leave.AbnormalId));

            Assert.True(manager.CancelLeaveSchoolAudit(leave.AbnormalId));
            // After the refusal is undone, the same record can be audited again; agreement sets
            // status 51.
            Assert.True(manager.AuditLeaveSchool(leave.AbnormalId, 14, true, "同意"));
            Assert.Equal(51, AbnormalWorld.Reload(student).Status);
            // Only this test creates leave records, so school A has exactly one.
            Assert.Equal("违纪", Assert.Single(manager.GetLeaveSchoolsBySchoolId(world.SchoolA)).LeaveReason);
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.StudentCode = student.StudentCode;
            criteria.AuditOrgId = world.Bureau;
            Assert.Single(manager.FindLeaveSchools(criteria));
        }

        [Fact]
        public void DiscontinuedStudyAuditedByTheSchoolAndResumedInAClass()
        {
            DiscontinueStudyingManager manager = new DiscontinueStudyingManager();
            Student student = AbnormalWorld.Student(world.A3);
            DiscontinueStudying discontinue = new DiscontinueStudying();
            discontinue.StudentId = student.StudentId;
            discontinue.SchoolId = world.SchoolA;
            discontinue.DiscontinueType = DiscontinueType.Other;
            discontinue = manager.ApplyDiscontinueStudying(discontinue);
            // Unlike the other processes, a discontinued study is audited by the school itself,
            // not the bureau, and it starts as NotAudit.
            Assert.Equal(world.SchoolA, discontinue.AuditOrgId);
            Assert.Equal(DiscontinueStatus.NotAudit, discontinue.DiscontinueStatus);
            Assert.Equal(0, discontinue.CompareTo(discontinue));
            discontinue.DiscontinueTrace = DiscontinueTrace.Work;
            Assert.True(manager.EditDiscontinueStudying(discontinue));

            // An agreed audit sets status 61. SelectClass then resumes the student at status 1 in
            // A4. It also adds the student's single class-history entry.
            Assert.True(manager.AuditDiscontinueStudying(discontinue.AbnormalId, 8, true, null));
            Assert.Equal(61, AbnormalWorld.Reload(student).Status);
            Assert.True(manager.SelectClass(discontinue.AbnormalId, world.A4));
            Student resumed = AbnormalWorld.Reload(student);
            Assert.Equal(1, resumed.Status);
            Assert.Equal(world.A4, resumed.Class);
            Assert.Equal(world.A4, Assert.Single(((IStudentClassHistoryManager)new StudentClassHistoryManager()).GetStudentClassHistoriesByStudentId(student.StudentId)).Class.ClassId);
            // Cancelling is refused once the study has been resumed in a class.
            Assert.False(manager.CancelDiscontinueStudying(discontinue.AbnormalId));

            AbnormalProcessAccessCriteria criteria = new AbnormalProcessAccessCriteria();
            criteria.OrgId = world.Bureau;
            // The search still matches origin class A3 although the student now sits in A4, and it
            // finds the record under the bureau's org id. The resumed record shows status
            // Continue, keeps its trace and takes schooling grade 4 from A4.
            criteria.ClassId = world.A3;
            DiscontinueStudying found = Assert.Single(manager.FindDiscontinueStudyings(criteria));
            Assert.Equal(DiscontinueStatus.Continue, found.DiscontinueStatus);
            Assert.Equal(DiscontinueTrace.Work, found.DiscontinueTrace);
            Assert.Equal(4, found.ContinueSchoolingGradeId);
            Assert.Single(manager.GetDiscontinueStudyingsByAuditAcountId(8));
            criteria.OrgId = world.SchoolB;
            // Under school B's org id the same search finds nothing.
            Assert.Empty(manager.FindDiscontinueStudyings(criteria));
        }

        [Fact]
        public void RepeatAGradeMovesTheStudentDown()
        {
            IFailToNextGradeManager manager = new FailToNextGradeManager();
            Student student = AbnormalWorld.Student(world.A3);
            FailToNextGrade fail = FailToNextGrade.CreateFailToNextGrade();
            fail.StudentId = student.StudentId;
            fail.SchoolId = world.SchoolA;
            fail = manager.ApplyFailToNextGrade(fail);
            // Applying picks the class one grade lower in the same school: A2, with its grade
            // name.
            Assert.Equal(world.A2, fail.ClassId);
            Assert.Equal("2年级", fail.GradeName);
            fail.FailReason = "成绩";
            Assert.True(manager.EditFailToNextGrade(fail));

            Assert.True(manager.AuditFailToNextGrade(fail.AbnormalId, 15, true, null));
            Student moved = AbnormalWorld.Reload(student);
            Assert.Equal(world.A2, moved.Class);
            // An agreed repeat moves the student to A2, gives a new student code and adds one
            // class-history entry; after that, cancelling is refused.
            Assert.NotEqual(student.StudentCode, moved.StudentCode);
            Assert.Equal(world.A2, Assert.Single(((IStudentClassHistoryManager)new StudentClassHistoryManager()).GetStudentClassHistoriesByStudentId(student.StudentId)).Class.ClassId);
            Assert.False(manager.CancelFailToNextGrade(fail.AbnormalId));
            Assert.Equal("成绩", Assert.Single(manager.GetFailToNextGradesBySchoolId(world.SchoolA)).FailReason);
            Assert.Single(manager.GetFailToNextGradesByAuditAcountId(15));
        }

        [Fact]
        public void SkipAGradeMovesTheStudentUpOrIsRefusedAtTheTop()
        {
            ISkipToHigherGradeManager manager = new SkipToHigherGradeManager();
            Student student = AbnormalWorld.Student(world.A3);
            SkipToHigherGrade skip = SkipToHigherGrade.CreateSkipToHigherGrade();
            skip.StudentId = student.StudentId;
            skip.SchoolId = world.SchoolA;
            skip = manager.ApplySkipToHigherGrade(skip);
            // Applying picks the class one grade higher: A4.
            Assert.Equal(world.A4, skip.ClassId);
            skip.SkipReason = "优秀";
            Assert.True(manager.EditSkipToHigherGrade(skip));
            Assert.True(manager.AuditSkipToHigherGrade(skip.AbnormalId, 16, true, null));
            Student moved = AbnormalWorld.Reload(student);
            Assert.Equal(world.A4, moved.Class);
            // An agreed skip moves the student to A4 with a new student code.
            Assert.NotEqual(student.StudentCode, moved.StudentCode);
            Assert.Equal("优秀", manager.GetSkipToHigherGrade(skip.AbnormalId).SkipReason);
            Assert.Single(manager.GetSkipToHigherGradesByAuditAcountId(16));

            SkipToHigherGrade top = SkipToHigherGrade.CreateSkipToHigherGrade();
            top.StudentId = moved.StudentId;
            top.SchoolId = world.SchoolA;
            // A student in A4 has no higher class in school A, so the application gives null; with
            // a class set on the record (A3), the application is accepted.
            Assert.Null(manager.ApplySkipToHigherGrade(top));
            top.ClassId = world.A3;
            top = manager.ApplySkipToHigherGrade(top);
            Assert.True(manager.CancelSkipToHigherGrade(top.AbnormalId));
            // Two records at school A: the agreed skip and the unaudited one just cancelled.
            Assert.Equal(2, manager.GetSkipToHigherGradesBySchoolId(world.SchoolA).Count);
        }

        [Fact]
        public void ApplyRefusedWhileAnotherProcessIsUnfinished()
        {
            IAbnormalProcessCommonMethod common = new AbnormalProcessCommonMethod();
            ISuspendSchoolingManager suspensions = new SuspendSchoolingManager();
            Student student = AbnormalWorld.Student(world.A3);
            // A new student has no process still open; a pending suspension counts as one.
            Assert.False(common.HasNotFinishAbnormalProcess(student.StudentId));
            SuspendSchooling suspension = SuspendSchooling.CreateSuspendSchooling();
            suspension.StudentId = student.StudentId;
            suspension.SchoolId = world.SchoolA;
            suspension = suspensions.ApplySuspendSchooling(suspension);
            Assert.True(common.HasNotFinishAbnormalProcess(student.StudentId));

            Death death = Death.CreateDeath();
            death.StudentId = student.StudentId;
            death.SchoolId = world.SchoolA;
            // While the suspension is pending, a death application is refused with null.
            Assert.Null(((IDeathManager)new DeathManager()).ApplyDeath(death));
            // A refusal finishes the suspension, so the same death application is then accepted.
            Assert.True(suspensions.AuditSuspendSchooling(suspension.AbnormalId, 9, false, null));
            Assert.False(common.HasNotFinishAbnormalProcess(student.StudentId));
            Assert.NotNull(((IDeathManager)new DeathManager()).ApplyDeath(death));
        }
    }
}
