/*
 * Tests the operation history, news board, school group, import and named-statement managers on
 * seeded org data, which each test instance creates and disposes. History rows link an account and
 * a student, and reads join in their names. News boards are filtered by reader kind and
 * application, and they are disabled rather than deleted. School groups count their linked schools
 * through relation rows. The import test logs an account in and verifies its token before
 * importing, then clears the principal and logs out in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.Threading;
using Microsoft.Web.Services3.Security.Tokens;
using Srm.BLL.Authority;
using Srm.BLL.Authority.Security;
using Srm.BLL.History;
using Srm.BLL.ImportData;
using Srm.BLL.Message;
using Srm.BLL.ShoolGroup;
using Srm.BLL.Statistic;
using Srm.Model.DTO.Authority;
using Srm.Model.DTO.History;
using Srm.Model.DTO.Message;
using Srm.Model.DTO.ShoolGroups;
using Srm.Model.DTO.Statistic;
using Srm.Proxy.DataProvider;
using Xunit;

namespace Srm.Tests
{
    public class HistoryNewsGroupTests : IClassFixture<TempDatabase>, IDisposable
    {
        private readonly SchoolRollData org = SchoolRollData.Seed();

        public void Dispose()
        {
            org.Dispose();
        }

        [Fact]
        public void OperationHistoryWithStudentAndAccountNames()
        {
            int li = ExamSeed.Account("teacher31", "李老师").AccountId;
            int zhao = ExamSeed.Account("teacher32", "赵老师").AccountId;
            string code = ExamSeed.Student("h1", "张三", org.Class).StudentCode;
            ExamSeed.Student("h2", "李四", org.Class);
            IHistoryManager manager = new HistoryManager();
            // The last argument is the operation kind, later filtered on by
            // HistoryCriteria.OperateKind.
            Assert.True(manager.LogOperation(li, "h1", "转班", 1));
            Assert.True(manager.LogOperation(li, "h2", "休学", 2));
            Assert.True(manager.LogOperation(zhao, "h1", "复学", 2));

            List<OperationHistory> byStudent = manager.GetOperateHistoriesByStudentId("h1");
            Assert.Equal(2, byStudent.Count);
            // The assertion expects the first entry logged for h1 at index 0.
            OperationHistory got = manager.GetOperateHistory(byStudent[0].HistoryId);
            Assert.Equal("转班", got.OperateLog);
            Assert.Equal(code, got.StudentCode);
            Assert.Equal("张三", got.StudentName);
            Assert.Equal("teacher31", got.AccountUserName);
            Assert.Equal("李老师", got.AccountName);
            // Only li's two entries come back, in the order they were logged.
            Assert.Equal(new[] { "转班", "休学" }, manager.GetOperateHistoriesByAccountId(li).ConvertAll(h => h.OperateLog));
            HistoryCriteria criteria = new HistoryCriteria();
            criteria.OperateKind = 2;
            criteria.StudentName = "张三";
            // Kind 2 and the name 张三 together match only zhao's entry, since li's kind 2 entry
            // belongs to 李四.
            Assert.Equal("复学", Assert.Single(manager.FindOperateHistories(criteria)).OperateLog);
            // An unknown id gives null.
            Assert.Null(manager.GetOperateHistory(-1));
        }

        internal static NewsBoard News(string title, ReaderKind readerKind, int appId)
        {
            NewsBoard news = NewsBoard.CreateNewsBoard(readerKind, appId);
            news.Title = title;
            news.Context = title + "通知";
            // The board returned by AddNewsBoard carries the NewsId used later in the test.
            return ((INewsBoardManager)new NewsBoardManager()).AddNewsBoard(news);
        }

        [Fact]
        public void NewsBoardByReaderKindAndApp()
        {
            INewsBoardManager manager = new NewsBoardManager();
            NewsBoard opening = News("开学", ReaderKind.MiddelSchoolReader, 1);
            News("招生", ReaderKind.MiddelSchoolReader, 2);
            News("高考", ReaderKind.HighSchoolReader, 1);
            opening.Title = "开学典礼";
            Assert.True(manager.EditNewsBoard(opening));
            NewsBoard got = manager.GetNewsBoard(opening.NewsId);
            Assert.Equal("开学典礼", got.Title);
            Assert.Equal(ReaderKind.MiddelSchoolReader, got.ReaderKind);
            // New boards start as Enable, and AppName matches the name stored in ApplicationKind
            // for app 1.
            Assert.Equal(NewsBoardStatus.Enable, got.Status);
            Assert.Equal(SrmDatabase.Scalar("SELECT AppName FROM ApplicationKind WHERE AppId = 1"), got.AppName);

            Assert.Equal("开学典礼", Assert.Single(manager.GetNewsBoardsByReaderKind(ReaderKind.MiddelSchoolReader)).Title);
            Assert.Equal(2, manager.GetNewsBoardsByAppId(1).Count);
            Assert.Equal("招生", Assert.Single(manager.GetNewsBoardsByReaderKindAndAppId(ReaderKind.MiddelSchoolReader, 2)).Title);
            // Removing sets the board to Disable instead of deleting it. It drops out of the
            // reader-kind list, but GetNewsBoard and GetAllNewsBoards still return it, so the
            // count stays 3.
            Assert.True(manager.RemoveNewsBoard(got));
            Assert.Empty(manager.GetNewsBoardsByReaderKind(ReaderKind.MiddelSchoolReader));
            Assert.Equal(NewsBoardStatus.Disable, manager.GetNewsBoard(opening.NewsId).Status);
            Assert.Equal(3, manager.GetAllNewsBoards().Count);
        }

        /// <summary>
        /// Remove and edit below receive fresh objects built here, so they find the relation by its
        /// group and org ids, not by object identity.
        /// </summary>
        private static SchoolGroupsRelation Link(int groupId, int orgId)
        {
            SchoolGroupsRelation relation = new SchoolGroupsRelation();
            relation.ShoolGroupId = groupId;
            relation.OrgId = orgId;
            return relation;
        }

        [Fact]
        public void SchoolGroupsAndTheirSchools()
        {
            IShoolGroups groups = new ShoolGroupManager();
            ISchoolGroupsRelation relations = new SchoolGroupsRelationManager();
            ShoolGroups east = new ShoolGroups();
            east.AccountId = 7;
            east.ShoolGroupName = "东区";
            int eastId = groups.AddShoolGroups(east).ShoolGroupId;
            ShoolGroups west = new ShoolGroups();
            west.AccountId = 8;
            west.ShoolGroupName = "西区";
            int westId = groups.AddShoolGroups(west).ShoolGroupId;
            // Org ids 101 and 102 are plain numbers; no schools with those ids are created here.
            relations.AddSchoolGroupsRelation(Link(eastId, 101));
            relations.AddSchoolGroupsRelation(Link(eastId, 102));
            relations.AddSchoolGroupsRelation(Link(westId, 101));

            // SchoolCount counts the group's relation rows, 2 for the east group.
            Assert.Equal(2, groups.GetShoolGroupsByShoolGroupId(eastId).SchoolCount);
            Assert.Equal("东区", Assert.Single(groups.GetAllShoolGroupsByAccountId(7)).ShoolGroupName);
            east.Comment = "东片学校";
            Assert.True(groups.EditShoolGroups(east));
            Assert.Equal("东片学校", groups.GetShoolGroupsByShoolGroupId(eastId).Comment);
            // The west group has one relation, so the single-result lookup returns org 101.
            Assert.Equal(101, relations.GetSchoolGroupsRelationByShoolGroupId(westId).OrgId);
            Assert.Equal(3, relations.GetAllSchoolGroupsRelation().Count);
            Assert.True(relations.RemoveSchoolGroupsRelation(Link(eastId, 102)));
            Assert.True(relations.EditSchoolGroupsRelation(Link(eastId, 101)));
            // After removing 102, the east group's count drops to 1; the edit with an unchanged
            // pair still reports true.
            Assert.Equal(1, groups.GetShoolGroupsByShoolGroupId(eastId).SchoolCount);
            Assert.True(groups.RemoveShoolGroups(west));
            Assert.Single(groups.GetAllShoolGroups());

            // Removing all groups also clears every relation row, including west's link to 101.
            Assert.True(groups.RemoveAllShoolGroups());
            Assert.Empty(groups.GetAllShoolGroups());
            Assert.Empty(relations.GetAllSchoolGroupsRelation());
        }

        [Fact]
        public void ImportRunsNamedStatementForClassAndCurrentAccount()
        {
            AccountInfo account = ExamSeed.Account("h40a", "甲");
            ExamSeed.Student("h40", "学生h40", org.Class);
            GraduateTests.Exam("h40", "90");
            IAccountManager accounts = new AccountManager();
            string token, identity = account.AccountId + "＠exam";
            // The user name for Login and the identity for the token share the full-width ＠exam
            // suffix. The token from Login is verified as a hashed UsernameToken before the
            // import.
            accounts.Login(account.OrgFramework.FrameworkId, account.UserName + "＠exam", account.Password, out token);
            new SrmUsernameTokenManager().VerifyToken(new UsernameToken(identity, token, PasswordOption.SendHashed));
            try
            {
                // The EtsSubjectScore statement runs for org.Class with an empty Students element,
                // and only h40, who has a graduation score, comes back.
                DataSet ds = new ImportDataManager().ImportDataByName("EtsSubjectScore", "<Students />", org.Class);
                Assert.Equal("h40", ((DataRow)Assert.Single(ds.Tables[0].Rows))["StudentId"]);
            }
            finally
            {
                // Resetting the principal and logging out here keeps this identity from carrying
                // into later tests on the thread, even if the import fails.
                Thread.CurrentPrincipal = null;
                accounts.Logout(identity);
            }
        }

        [Fact]
        public void NamedQueryAndStatement()
        {
            ExamSeed.Student("h50", "学生h50", org.Class);
            IDataManager manager = new DataManager();
            // Each call re-runs the named query and reads h50's name from its table, so the value
            // after the update comes from the store.
            Func<object> name = () => Assert.Single(manager.GetDateByName("FormerStudentGraduateQuery", org.Class).Tables[0].Select("StudentId = 'h50'"))["StudentName"];
            Assert.Equal("学生h50", name());
            DataParameter rename = new DataParameter();
            rename.Add("StudentId", "h50");
            rename.Add("StudentName", "改名");
            // Parameter names are given without an @ prefix.
            Assert.True(manager.ExecStatement("Student_UpdateStudentName", rename));
            Assert.Equal("改名", name());

            // Unknown statement names give null from the query and false from the statement, the
            // latter even with null parameters.
            Assert.Null(manager.GetDateByName("NoSuchStatement", rename));
            Assert.False(manager.ExecStatement("NoSuchStatement", null));
        }
    }
}
