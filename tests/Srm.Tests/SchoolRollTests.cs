/*
 * Seeds one school for each database through SchoolRollData, then tests full student import, bulk
 * import, the student and record helpers, code issuing, code reset and the area-student lock.
 * SchoolRollData.Seed makes the code rows, a region, a school, three grades and two classes the
 * first time a connection string is seen, and later calls return the same object. Student codes
 * read in these tests are a grade's 11-character prefix, then the sex code, then a four-digit
 * number. Inner codes are the entrance year followed by five digits. Because issued numbers are
 * cached per grade, the seed clears both caches whenever it is handed out and again on each test's
 * Dispose, so every test counts on from the students already stored.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Spring.Context.Support;
using Srm.BLL.DataCode;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.Org;
using Srm.BLL.SchoolRoll;
using Srm.Model.DataCode;
using Srm.Model.DTO.DataCode;
using Srm.Model.DTO.DataCode.Ers;
using Srm.Model.DTO.Org;
using Srm.Model.DTO.SchoolRoll;
using Srm.Model.DTO.SchoolRoll.Ehs;
using Srm.Model.DTO.SchoolRoll.Ers;
using Srm.Model.Org;
using Srm.Model.SchoolRoll;
using Srm.Proxy.DataProvider;
using Xunit;

namespace Srm.Tests
{
    /// <summary>
    /// Once per database: a school with three grades (entering 2009, 2010, 2011) and two classes in
    /// the first, made through the org managers, and the code rows the students and their records
    /// name. The grades' code caches are cleared on each use and after each test.
    /// </summary>
    public class SchoolRollData : IDisposable
    {
        /// <summary>
        /// Keyed by connection string, so each database is seeded once per process even when
        /// several test classes ask for it.
        /// </summary>
        private static readonly Dictionary<string, SchoolRollData> _seeded = new Dictionary<string, SchoolRollData>();
        public int School, Class, Class2;
        public GradeInfo[] Grades = new GradeInfo[3];

        public static SchoolRollData Seed()
        {
            SchoolRollData data;
            // Only the first request for a database runs Make. Later requests get the stored
            // object.
            if (!_seeded.TryGetValue(SrmDatabase.ConnectionString, out data))
            {
                _seeded[SrmDatabase.ConnectionString] = data = new SchoolRollData();
                data.Make();
            }
            // Clears the grades' code caches before handing the data out, so no test starts from
            // numbers cached by the one before.
            data.Dispose();
            return data;
        }

        /// <summary>
        /// The grade's 11-character code prefix.
        /// </summary>
        public string Prefix(int grade)
        {
            // Example: a student in grade 0 with sex "1" gets a code starting with Prefix(0) +
            // "1", followed by four digits, 16 characters in all.
            return Grades[grade].GradeCode.Substring(0, 11);
        }

        public void Dispose()
        {
            // Clears both caches for all three seeded grades. Their ids are taken from the
            // GradeInfo objects that Make stored.
            ClearCodeCaches(Array.ConvertAll(Grades, g => g.GradeId));
        }

        private void Make()
        {
            // These code rows are the ones the students and records name by code, such as sex "1",
            // relation "1" and term "1".
            IDataCodeManager codes = new DataCodeManager();
            codes.AddSexType(new SexType("1", "男"));
            codes.AddSexType(new SexType("2", "女"));
            codes.AddFamilyRelation(new FamilyRelation("1", "父亲"));
            codes.AddAwardLevel(new AwardLevel("1", "市级"));
            codes.AddAwardType(new AwardType("1", "三好"));
            codes.AddPunish(new Punish("1", "警告"));
            codes.AddEnrollingMode(new EnrollingMode("1", "走读"));
            codes.AddEntranceMode(new EntranceMode("1", "正常入学"));
            codes.AddTerm(new Term("1", "上学期"));
            // Schooling length 3 is shared by all three grades. Each grade gets its own schooling
            // grade, numbered 1 to 3.
            SchoolingLength length = codes.AddSchoolingLength(new SchoolingLength(3, "初中", 3, 12));

            CityRegionInfo region = new CityRegionInfo();
            region.RegionCode = "450101001";
            region.CodeName = "青秀区";
            SchoolInfo school = new SchoolInfo();
            school.SchoolName = "第一中学";
            school.CityOrg = new CityOrgInfo();
            // The school's region is created with the fixed code 450101001, and its id is placed
            // on the school's CityOrg.
            school.CityOrg.CityRegionId = new RegionManager().AddCityRegion(region).RegionId;
            School = ((ISchoolManager)new SchoolManager()).AddSchool(school).OrgId;
            for (int i = 0; i < Grades.Length; i++)
            {
                SchoolingGrade schoolingGrade = new SchoolingGrade();
                schoolingGrade.No = (byte)(i + 1);
                schoolingGrade.SchoolingLength = length;
                DaoFactory.GetSchoolingGradeDao().Add(schoolingGrade);
                GradeInfo grade = new GradeInfo();
                // Entrance years run 2009, 2010 and 2011, so Grade2's inner codes begin with 2011.
                grade.EntranceYear = (2009 + i).ToString();
                grade.GradeName = grade.EntranceYear + "级";
                grade.Status = 1;
                grade.SchoolId = School;
                grade.CityOrg = new CityOrgInfo();
                grade.CityOrg.SchoolingGrade = schoolingGrade;
                Grades[i] = ((IGradeManager)new GradeManager()).AddGrade(grade);
            }
            // Both classes go into the first grade, the one entering in 2009.
            Class = AddClass("一班");
            Class2 = AddClass("二班");
        }

        private int AddClass(string name)
        {
            ClassInfo info = new ClassInfo();
            info.ClassName = name;
            info.GradeId = Grades[0].GradeId;
            info.Status = 1;
            return ((IClassManager)new ClassManager()).AddClass(info).ClassId;
        }

        public static void ClearCodeCaches(params int[] gradeIds)
        {
            // Uses the helper registered under "StudentCodeHelper" in the Spring context. Every id
            // has both its student-code cache and its inner-code cache cleared.
            IStudentCodeHelper helper = (IStudentCodeHelper)ContextRegistry.GetContext().GetObject("StudentCodeHelper");
            foreach (int gradeId in gradeIds)
            {
                helper.ClearStudentCodeCache(gradeId);
                helper.ClearInnerStudentCodeCache(gradeId);
            }
        }

        public static Student NewStudent(string id, string name, string sex, int gradeId, int? classId)
        {
            Student student = new Student();
            student.StudentId = id;
            student.StudentName = name;
            // Sets only the sex code, so the name is filled from the seeded sex rows when the
            // student is read back.
            student.SexType = new SexType(sex, null);
            student.GradeId = gradeId;
            // A null classId leaves the student in the grade without a class.
            student.Class = classId;
            student.Status = Student.StudentStatus.NORMAL;
            return student;
        }
    }

    public class SchoolRollTests : IClassFixture<TempDatabase>, IDisposable
    {
        private readonly SchoolRollData org = SchoolRollData.Seed();
        private readonly int School, Grade, Grade1, Grade2, Class;

        public SchoolRollTests()
        {
            School = org.School;
            Grade = org.Grades[0].GradeId;
            Grade1 = org.Grades[1].GradeId;
            Grade2 = org.Grades[2].GradeId;
            Class = org.Class;
        }

        public void Dispose()
        {
            org.Dispose();
        }

        [Fact]
        public void ImportStudentWithRecordsThenLoadEditAndList()
        {
            // Imports one student with one record of every kind through a single AddStudentInfo
            // call, which is expected to return the same object.
            IStudentInfoCollectManager manager = new StudentInfoCollectManager();
            StudentInfo info = new StudentInfo();
            info.Student = SchoolRollData.NewStudent("s20", "张三", "1", Grade, Class);
            info.Student.Birthday = new DateTime(2002, 3, 4);
            StudentFamilyMember father = new StudentFamilyMember();
            father.MemberName = "张父";
            father.FamilyRelation = new FamilyRelation("1", null);
            info.StudentFamilyMembers.Add(father);
            StudentResume resume = new StudentResume();
            resume.StartDate = new DateTime(2008, 9, 1);
            resume.SchoolName = "二小";
            info.StudentResumes.Add(resume);
            StudentAward award = new StudentAward();
            award.AwardTime = "2009-06";
            award.AwardLevel = new AwardLevel("1", null);
            award.AwardType = new AwardType("1", null);
            info.StudentAwards.Add(award);
            StudentPunish punish = new StudentPunish();
            punish.PunishDate = new DateTime(2009, 1, 1);
            punish.Punish = new Punish("1", null);
            info.StudentPunishes.Add(punish);
            StudentSource source = new StudentSource();
            source.OldSchoolName = "二小";
            source.SourceRegion = "450100";
            source.EnrollingMode = new EnrollingMode("1", null);
            source.EntranceMode = new EntranceMode("1", null);
            source.StudentOrigin = new StudentOrigin("1", null);
            info.StudentSource = source;
            ErsStudentInfo ers = new ErsStudentInfo();
            ers.StudentId = "s20";
            ers.Remark = "低保";
            ErsFamilyStatus status = new ErsFamilyStatus();
            status.FamilyStatusCode = "3";
            ers.ErsFamilyStatuses.Add(status);
            info.ErsStudentInfo = ers;
            ErsGraduateExamine exam = new ErsGraduateExamine();
            exam.StudentId = "s20";
            exam.Score = "90";
            info.ErsGraduateExamines.Add(exam);
            EhsStudentInfo ehs = new EhsStudentInfo();
            ehs.StudentId = "s20";
            ehs.Opinion = "合格";
            info.EhsStudentInfo = ehs;
            Assert.Same(info, manager.AddStudentInfo(info));

            StudentInfo got = manager.GetStudentInfo("s20");
            // The code starts with the grade prefix and the sex code "1", and the inner code
            // starts with the entrance year 2009.
            Assert.StartsWith(org.Prefix(0) + "1", got.Student.StudentCode);
            Assert.StartsWith("2009", got.Student.InnerStudentCode);
            Assert.Equal("男", got.Student.SexType.CodeName);
            Assert.Equal(new DateTime(2002, 3, 4), got.Student.Birthday);
            // The student's origin code is expected to come from the StudentOrigin placed on the
            // source record.
            Assert.Equal("1", got.Student.StudentOriginCode);
            Assert.Equal(new object[] { Grade, "2009级", "一班", School, "第一中学", org.Grades[0].SchoolingGrade.SchoolingGradeId }, new object[] { got.Student.GradeId,
                got.Student.GradeName, got.Student.ClassName, got.Student.SchoolId, got.Student.SchoolName, got.Student.SchoolingGradeId });
            Assert.Equal("一班", got.ClassInfo.ClassName);
            Assert.Equal("父亲", Assert.Single(got.StudentFamilyMembers).FamilyRelationName);
            Assert.Equal("二小", Assert.Single(got.StudentResumes).SchoolName);
            Assert.Equal("市级", Assert.Single(got.StudentAwards).AwardLevelName);
            Assert.Equal("警告", Assert.Single(got.StudentPunishes).PunishName);
            Assert.Equal("走读", got.StudentSource.EnrollingMode.CodeName);
            Assert.Equal("3", Assert.Single(got.ErsStudentInfo.ErsFamilyStatuses).FamilyStatusCode);
            Assert.Equal(got.Student.StudentCode, got.ErsStudentInfo.StudentCode);
            Assert.Equal("90", Assert.Single(got.ErsGraduateExamines).Score);
            Assert.Equal("合格", got.EhsStudentInfo.Opinion);
            // Equals with null gives false rather than throwing.
            Assert.False(got.StudentSource.Equals(null));

            got.Student.StudentName = "张叁";
            // The added resume has no id yet, so the edit is expected to insert it beside the one
            // already stored.
            got.StudentResumes.Add(resume = new StudentResume());
            resume.StartDate = new DateTime(2005, 9, 1);
            got.StudentAwards[0].AwardName = "三好学生";
            got.StudentSource.OldSchoolName = "三小";
            got.EhsStudentInfo.Opinion = "优秀";
            Assert.True(manager.EditStudentInfo(got));
            StudentInfo again = manager.GetStudentInfoByStudentCode(got.Student.StudentCode);
            Assert.Equal("张叁", again.Student.StudentName);
            Assert.Equal(2, again.StudentResumes.Count);
            Assert.Equal("三好学生", again.StudentAwards[0].AwardName);
            Assert.Equal("三小", again.StudentSource.OldSchoolName);
            Assert.Equal("优秀", again.EhsStudentInfo.Opinion);
            // An info carrying only the student is expected to leave the stored source alone, so
            // parts left out of an edit are not deleted.
            StudentInfo bare = new StudentInfo();
            bare.Student = again.Student;
            Assert.True(manager.EditStudentInfo(bare));
            Assert.Equal("三小", manager.GetStudentInfo("s20").StudentSource.OldSchoolName);

            // Results follow the order of the ids asked for, with null in the slot of an unknown
            // id.
            List<StudentInfo> listed = manager.GetStudentInfosByStudentIdList(new List<string> { "s20", "nobody" });
            Assert.Equal("张叁", listed[0].Student.StudentName);
            Assert.Null(listed[1]);
        }

        [Fact]
        public void BulkImportReportsEachStudentAndRefusedRecordsCarryTheirMessage()
        {
            StudentInfo good = new StudentInfo();
            // No student id is given, and the import is expected to assign a 32-character one.
            good.Student = SchoolRollData.NewStudent(null, "李四", "2", Grade1, null);
            StudentInfo bad = new StudentInfo();
            bad.Student = SchoolRollData.NewStudent(null, "王五", "1", Grade1, null);
            // A birthday before 1900-1-1 makes this student fail, so the whole call returns false.
            // Messages still report each student, in input order.
            bad.Student.Birthday = new DateTime(1899, 12, 31);
            List<string> messages;
            Assert.False(((IStudentInfoCollectManager)new StudentInfoCollectManager()).AddStudentInfos(
                new List<StudentInfo> { good, bad }, out messages));
            Assert.Equal(new[] { "李四导入成功！", "王五导入失败！" }, messages);
            Assert.Equal(32, good.Student.StudentId.Length);

            StudentResume resume = new StudentResume();
            resume.Student = good.Student;
            // 2080 lies past the upper bound named in the message, so the helper throws before
            // storing anything.
            resume.StartDate = new DateTime(2080, 1, 1);
            Assert.Equal("时间必须大于1900-1-1且小于2079-6-6",
                Assert.Throws<ArgumentException>(() => new StudentResumeHelper().NewEntity(resume)).Message);
            StudentAward award = new StudentAward();
            award.Student = good.Student;
            Assert.Equal("AwardTime不能为空", Assert.Throws<ArgumentException>(() => new StudentAwardHelper().NewEntity(award)).Message);
            Assert.Equal("对象为空或不存在", Assert.Throws<ArgumentException>(() => new StudentPunishHelper().NewEntity(null)).Message);
            // None of the refused records reached the database for the good student.
            Assert.Empty(new StudentResumeHelper().AllEntityByStudent(good.Student));
        }

        [Fact]
        public void StudentHelperCreatesListsEditsAndRemoves()
        {
            StudentHelper helper = new StudentHelper();
            Student first = helper.NewEntity(SchoolRollData.NewStudent("s21a", "赵六", "2", Grade, Class));
            Student second = helper.NewEntity(SchoolRollData.NewStudent("s21b", "钱七", "1", Grade, null));
            // With a null id, the student is looked up by code instead.
            Assert.Equal(first.StudentCode, helper.GetEntityFromID(null, first.StudentCode).StudentCode);
            Assert.Contains(helper.GetStudentsByClass(Class), s => s.StudentId == "s21a");
            Assert.DoesNotContain(helper.GetStudentsByClass(Class), s => s.StudentId == "s21b");
            List<Student> grade = helper.GetStudentsByGradeId(Grade);
            Assert.Contains(grade, s => s.StudentId == "s21b");
            // The grade list is expected to put s21a before s21b.
            Assert.True(grade.FindIndex(s => s.StudentId == "s21a") < grade.FindIndex(s => s.StudentId == "s21b"));

            Assert.True(helper.EditIsAreaStudent("s21a", true));
            // Recruit class code 2 reads back as Guidance.
            Assert.True(helper.EditRecruitClassCode("s21a", 2));
            Assert.True(helper.EditStudentName("s21a", "赵陆"));
            // The sex change also takes the new code to store, here the grade prefix with sex "1"
            // and number 0099.
            Assert.True(helper.EditStudentSex("s21a", "1", org.Prefix(0) + "1" + "0099"));
            Student got = helper.GetEntityFromID("s21a", null);
            Assert.Equal(true, got.IsAreaStudent);
            Assert.Equal(Student.RecruitClass.Guidance, got.RecruitClassCode);
            Assert.Equal("赵陆", got.StudentName);
            Assert.Equal("男", got.SexType.CodeName);

            // Clearing Class through EditEntity takes the student out of the class list, and
            // OldName is stored as well.
            got.Class = null;
            got.OldName = "赵六";
            Assert.True(helper.EditEntity(got));
            Assert.DoesNotContain(helper.GetStudentsByClass(Class), s => s.StudentId == "s21a");
            Assert.Equal("赵六", helper.GetEntityFromID("s21a", null).OldName);
            Assert.True(helper.RemoveStudent(second.StudentId));
            Assert.Null(helper.GetEntityFromID("s21b", null));
            // Removing a student who is already gone returns false.
            Assert.False(helper.RemoveStudent("s21b"));

            // A class's next number is one above its highest, also after a removal.
            Student one = SchoolRollData.NewStudent("s21c", "孙八", "1", Grade, org.Class2);
            // The codes are set by hand. Once 0001 is removed, 0002 is the highest left, so the
            // next code for Class2 ends in 003.
            one.StudentCode = org.Prefix(0) + "10001";
            helper.NewEntity(one);
            Student two = SchoolRollData.NewStudent("s21d", "李九", "1", Grade, org.Class2);
            two.StudentCode = org.Prefix(0) + "10002";
            helper.NewEntity(two);
            Assert.True(helper.RemoveStudent("s21c"));
            Assert.EndsWith("003", StudentManage.GetStudentCode(org.Class2));
        }

        [Fact]
        public void RecordHelpersAddEditListAndDelete()
        {
            Student student = new StudentHelper().NewEntity(SchoolRollData.NewStudent("s22", "孙八", "1", Grade, Class));
            // Term code "1" is the seeded 上学期 row, which the comment list reads back by name.
            Term term = new Term("1", null);

            StudentTermComment comment = new StudentTermComment();
            comment.Student = student;
            comment.Term = term;
            comment.Comment = "好";
            StudentTermCommentHelper comments = new StudentTermCommentHelper();
            comments.NewEntity(comment);
            comment.Comment = "很好";
            Assert.True(comments.EditEntity(comment));
            // The comment id used here is expected to be filled in by NewEntity.
            Assert.Equal("很好", comments.GetEntityByID(comment.CommentId).Comment);
            Assert.Equal("上学期", Assert.Single(comments.AllEntityByStudent(student)).Term.CodeName);
            Assert.True(comments.DeleteCommen(comment.CommentId));
            Assert.Empty(comments.AllEntityByStudent(student));

            StudentTermAppraise appraise = new StudentTermAppraise();
            appraise.Student = student;
            appraise.SchoolYear = 2009;
            StudentTermAppraiseHelper appraises = new StudentTermAppraiseHelper();
            appraises.NewEntity(appraise);
            Assert.Equal(2009, Assert.Single(appraises.AllEntityByStudent(student)).SchoolYear);
            Assert.True(appraises.DeleteCommen(appraise.AppraiseId));

            StudentTermEvaluate evaluate = new StudentTermEvaluate();
            evaluate.Student = student;
            evaluate.RemarkLevel = 2;
            StudentTermEvaluateHelper evaluates = new StudentTermEvaluateHelper();
            evaluates.NewEntity(evaluate);
            Assert.Equal(2, evaluates.GetEntityByID(evaluate.EvaluateId).RemarkLevel);
            Assert.True(evaluates.DeleteCommen(evaluate.EvaluateId));

            StudentTermCheckWork checkWork = new StudentTermCheckWork();
            checkWork.Student = student;
            checkWork.CheckCount = 3;
            StudentTermCheckWorkHelper checkWorks = new StudentTermCheckWorkHelper();
            checkWorks.NewEntity(checkWork);
            Assert.Equal(3, Assert.Single(checkWorks.AllEntityByStudent(student)).CheckCount);
            Assert.True(checkWorks.DeleteCommen(checkWork.CheckWorkId));

            StudentMilitaryTraining training = new StudentMilitaryTraining();
            training.Student = student;
            training.TrainingStartDate = new DateTime(2009, 8, 20);
            StudentMilitaryTraningHelper trainings = new StudentMilitaryTraningHelper();
            trainings.NewEntity(training);
            Assert.Equal(new DateTime(2009, 8, 20), trainings.GetEntityByID(training.TrainingId).TrainingStartDate);
            Assert.True(trainings.DeleteTraining(training.TrainingId));
            // Once a training record is deleted, looking it up by id gives null.
            Assert.Null(trainings.GetEntityByID(training.TrainingId));

            StudentRegist regist = new StudentRegist();
            regist.Student = student;
            regist.School = School;
            regist.RegisterStatus = true;
            StudentRegistHelper regists = new StudentRegistHelper();
            regists.NewEntity(regist);
            // Registrations can be listed by school as well as by student.
            Assert.Equal(true, Assert.Single(regists.AllRegistInSchool(School)).RegisterStatus);
            Assert.True(regists.DeleteRegist(regist.RegisterId));
            Assert.Empty(regists.AllEntityByStudent(student));

            StudentGraduation graduation = new StudentGraduation();
            graduation.Student = student;
            graduation.GraduatedYm = "2012-07";
            StudentGraduationHelper graduations = new StudentGraduationHelper();
            graduations.NewEntity(graduation);
            // Graduation records are matched on the year-month string as well as the student.
            Assert.Single(graduations.GetStudentGraduation(student, "2012-07"));
            Assert.Empty(graduations.GetStudentGraduation(student, "2013-07"));
            Assert.True(graduations.DeleteGraduation(graduation.GraduatedId));

            StudentFamilyMember member = new StudentFamilyMember();
            member.Student = student;
            member.FamilyRelation = new FamilyRelation("1", null);
            StudentFamilyMemberHelper members = new StudentFamilyMemberHelper();
            members.NewEntity(member);
            Assert.Equal("s22", members.GetEntityByID(member.FamilyMemberId).Student.StudentId);
            Assert.True(members.RemoveEntity(member));
            Assert.Null(members.GetEntityByID(member.FamilyMemberId));
            // Deleting a punishment id that was never stored still returns true.
            Assert.True(new StudentPunishHelper().DeletePunish(12345));
        }

        [Fact]
        public void CodesAreIssuedInSequencePerGradeLocallyAndThroughTheService()
        {
            // Two paths to the same codes: the helper registered in Spring, and the service
            // client, which is built by reflection because CreateInstance with true also accepts a
            // non-public constructor.
            IStudentCodeHelper local = (IStudentCodeHelper)ContextRegistry.GetContext().GetObject("StudentCodeHelper");
            IStudentCodeHelper client = (IStudentCodeHelper)Activator.CreateInstance(
                Type.GetType("Srm.BLL.SchoolRoll.StudentCodeHelperClient, Srm.BLL"), true);
            // Grade 799 has no grade row, so its codes below use an all-zero prefix.
            SchoolRollData.ClearCodeCaches(799);
            // One stored student takes number 0001 in Grade2. Clearing the cache afterwards makes
            // the next numbers count on from the database.
            new StudentHelper().NewEntity(SchoolRollData.NewStudent("s23", "周九", "2", Grade2, null));
            SchoolRollData.ClearCodeCaches(Grade2);

            string prefix = org.Prefix(2);
            // Numbers are shared across sexes and across both paths: 0002 for sex 1, then 0003 for
            // sex 2 through the client, then 0004 for sex 1 again.
            Assert.Equal(prefix + "10002", local.GetStudentCode(Grade2, "1"));
            Assert.Equal(prefix + "20003", client.GetStudentCode(Grade2, "2"));
            Assert.Equal(prefix + "10004", local.GetStudentCode(Grade2, "1"));
            // Inner codes keep their own counter, so it starts at 00002 after the one stored
            // student.
            Assert.Equal("201100002", client.GetInnerStudentCode(Grade2));
            Assert.Equal("201100003", local.GetInnerStudentCode(Grade2));
            // With no prefix for grade 799, the code is eleven zeros, sex 1 and number 0001.
            Assert.Equal("0000000000010001", local.GetStudentCode(799, "1"));
            Assert.Equal("000000001", client.GetInnerStudentCode(799));

            // Clearing through the client resets the local counters as well, so both kinds of
            // number start again from the stored student at 0002.
            client.ClearStudentCodeCache(Grade2);
            client.ClearInnerStudentCodeCache(Grade2);
            Assert.Equal(prefix + "20002", local.GetStudentCode(Grade2, "2"));
            Assert.Equal("201100002", local.GetInnerStudentCode(Grade2));

            // Codes asked for at once by two threads are all different.
            string[] codes = new string[88000];
            Barrier start = new Barrier(2);
            Thread[] threads = Array.ConvertAll(new[] { 0, 1 }, t => new Thread(() =>
            {
                start.SignalAndWait();
                for (int i = t; i < codes.Length; i += 2)
                {
                    codes[i] = i < 8000 ? local.GetStudentCode(Grade2, "1") : local.GetInnerStudentCode(Grade2);
                }
            }));
            Array.ForEach(threads, t => t.Start());
            Array.ForEach(threads, t => t.Join());
            // Student codes have 16 characters and inner codes have 9, so the two kinds cannot
            // collide. Any repeat in the set must therefore be a number issued twice.
            Assert.Equal(codes.Length, new HashSet<string>(codes).Count);
        }

        [Fact]
        public void CodesResetOnlyWhileUnlockedAndAreaControlLocks()
        {
            StudentHelper helper = new StudentHelper();
            Student a = SchoolRollData.NewStudent("s28a", "吴一", "2", Grade, Class);
            // A hand-set code with sex 2 and number 0050, and an inner code to match, so the test
            // can see that a locked reset leaves them unchanged.
            a.StudentCode = org.Prefix(0) + "2" + "0050";
            a.InnerStudentCode = "200900050";
            helper.NewEntity(a);
            helper.NewEntity(SchoolRollData.NewStudent("s28b", "吴二", "1", Grade, null));

            IStudentCodeResetManager reset = new StudentCodeResetManager();
            // While a grade is locked it is not resettable, and a reset returns false.
            Assert.True(reset.LockStudentCodeResetable(Grade));
            Assert.False(reset.IfStudentCodeResetable(Grade));
            Assert.False(reset.ResetStudentCode(Grade));
            Assert.Equal("200900050", helper.GetEntityFromID("s28a", null).InnerStudentCode);
            Assert.True(reset.UnlockStudentCodeResetable(Grade));
            // After unlocking, the reset renumbers every student in the grade from 0001 in list
            // order. That includes students left by other tests, so the count is not fixed.
            Assert.True(reset.ResetStudentCode(Grade));
            List<string> codes = helper.GetStudentsByGradeId(Grade).ConvertAll(s => s.StudentCode);
            for (int i = 0; i < codes.Count; i++)
            {
                Assert.Equal((i + 1).ToString("D4"), codes[i].Substring(12));
            }
            // Renumbering changes only the four digits and keeps the 12-character prefix and sex
            // digit, here sex 2 for s28a.
            Assert.Equal(org.Prefix(0) + "2", helper.GetEntityFromID("s28a", null).StudentCode.Substring(0, 12));
            IStudentCodeHelper codeHelper = (IStudentCodeHelper)ContextRegistry.GetContext().GetObject("StudentCodeHelper");
            // The next code issued continues from the renumbered students, at count + 1.
            Assert.Equal((codes.Count + 1).ToString("D4"), codeHelper.GetStudentCode(Grade, "1").Substring(12));

            IAffirmAreaStudentControlManager control = new AffirmAreaStudentControlManager();
            // A school starts unlocked. Lock and Unlock each return true and switch what IfLock
            // reports.
            Assert.False(control.IfLockAffirmAreaStudentControl(School));
            Assert.True(control.LockAffirmAreaStudentControl(School));
            Assert.True(control.IfLockAffirmAreaStudentControl(School));
            Assert.True(control.UnlockAffirmAreaStudentControl(School));
            Assert.False(control.IfLockAffirmAreaStudentControl(School));
        }
    }
}
