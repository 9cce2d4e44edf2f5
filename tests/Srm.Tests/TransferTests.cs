/*
 * Runs the transfer workflow end to end through ITransferManager and checks the message box. All
 * tests in this class share the temporary database from the TempDatabase fixture, and they draw
 * schools, classes and the bureau from the AbnormalWorld returned by Get(). A transfer-out
 * application creates a paired transfer-in. The pair then goes through school confirmation, two
 * audits and class placement, and the tests follow the status, class and student-code changes at
 * each step. The Messages helper logs an account in and checks its token on the current thread,
 * then reads that org's message box and clears the principal in a finally block.
 */
using System.Collections.Generic;
using System.Threading;
using Microsoft.Web.Services3.Security.Tokens;
using Srm.BLL.AbnormalProcess;
using Srm.BLL.Authority;
using Srm.BLL.Authority.Security;
using Srm.BLL.MessageBox;
using Srm.BLL.Org;
using Srm.BLL.SchoolRoll;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;
using Srm.Model.DTO.Authority;
using Srm.Model.DTO.Message;
using Srm.Model.DTO.Org;
using Srm.Model.SchoolRoll;
using Xunit;
using MessageBox = Srm.Model.DTO.Message.MessageBox;

namespace Srm.Tests
{
    public class TransferTests : IClassFixture<TempDatabase>
    {
        /// <summary>
        /// Supplies the shared ids used below: SchoolA, SchoolB, SchoolC, Bureau, and the classes
        /// A3 and B3.
        /// </summary>
        private readonly AbnormalWorld world = AbnormalWorld.Get();
        private readonly ITransferManager manager = new TransferManager();

        /// <summary>
        /// Builds an in-region transfer-out from SchoolA, applied by account 5, and saves it. The
        /// returned record carries TransferInAbnormalId, which is the id of the paired transfer-in
        /// that the tests confirm, audit and place.
        /// </summary>
        private TransferOut Apply(Student student, int inSchoolId)
        {
            TransferOut transferOut = TransferOut.CreateTransferOut(TransferType.TransferInRegion);
            transferOut.StudentId = student.StudentId;
            transferOut.SchoolId = world.SchoolA;
            transferOut.InSchoolId = inSchoolId;
            transferOut.ApplyAccountId = 5;
            transferOut.ApplyName = "甲校教务";
            return manager.ApplyTransferOut(transferOut);
        }

        /// <summary>
        /// Goes through the full sequence in order: apply, school B confirms, the bureau audits the
        /// out half, the bureau audits the in half, then a class is chosen.
        /// </summary>
        [Fact]
        public void TransferPairConfirmedAuditedAndPlacedInAClass()
        {
            Student student = AbnormalWorld.Student(world.A3);
            string reason;
            Assert.True(manager.CheckTransferCondition(student.StudentId, world.SchoolA, world.SchoolB, TransferType.TransferInRegion, out reason));
            TransferOut transferOut = Apply(student, world.SchoolB);
            // An in-region application is audited by the bureau, and its transfer-in waits for
            // school confirmation.
            Assert.Equal(world.Bureau, transferOut.AuditOrgId);
            Assert.Equal(TransferInStatus.SchoolNotConfirmStatus.StatusCode, transferOut.TransferInStatus);
            Assert.Equal("乙小学", transferOut.InSchoolName);
            int inId = transferOut.TransferInAbnormalId;
            TransferIn transferIn = manager.GetTransferIn(inId);
            Assert.Equal(world.SchoolB, transferIn.SchoolId);
            Assert.Equal(transferOut.AbnormalId, transferIn.TransferOut.AbnormalId);
            Assert.Equal(TransferType.TransferInRegion, transferIn.TransferType);
            transferOut.OutReason = "搬家";
            Assert.True(manager.EditTransferOut(transferOut));
            // Once an application is open, the check for the same pair of schools fails, here with
            // the overload that takes no transfer type.
            Assert.False(manager.CheckTransferCondition(student.StudentId, world.SchoolA, world.SchoolB, out reason));

            // Confirmation by account 6 and the out audit by account 19 leave the student in A3.
            // Only the in audit removes the class, issues a new student code and queues the
            // student for grade 3 at SchoolB.
            Assert.True(manager.ConfirmTransferIn(inId, 6, true, "接收"));
            Assert.True(manager.AuditTransferOut(transferOut.AbnormalId, 19, true, null));
            Assert.Equal(world.A3, AbnormalWorld.Reload(student).Class);
            Assert.True(manager.AuditTransferIn(inId, 19, true, null));
            Student queued = AbnormalWorld.Reload(student);
            Assert.Null(queued.Class);
            Assert.NotEqual(student.StudentCode, queued.StudentCode);
            IWaitAssginClassManger waiting = new WaitAssginClassManger();
            Assert.Equal(inId, Assert.Single(waiting.GetWaitingAssClassesBySchoolAndGrade(world.SchoolB, 3)).AbnormalId);

            // Choosing B3 places the student, sets the origin code to "2" and removes the entry
            // from the waiting list.
            Assert.True(manager.SelectTransferInClass(inId, world.B3));
            Student placed = AbnormalWorld.Reload(student);
            Assert.Equal(world.B3, placed.Class);
            Assert.Equal("2", placed.StudentOrigin.StudentOriginCode);
            Assert.Empty(waiting.GetWaitingAssClassesBySchoolAndGrade(world.SchoolB, 3));
            TransferIn done = Assert.Single(manager.GetTransferInsByAuditAccountId(19));
            Assert.Equal(TransferInStatus.SelectClassStatus, done.InStatus);
            Assert.Equal(world.B3, done.ClassId);
            Assert.Equal("甲小学", done.TransferOut.OriginSchoolName);
            Assert.Equal("搬家", Assert.Single(manager.GetTransferOutsByAuditAccountId(19)).OutReason);
            Assert.Contains(manager.GetTransferInsBySchoolId(world.SchoolB), t => t.AbnormalId == inId);
            Assert.Contains(manager.GetTransferOutsBySchoolId(world.SchoolA), t => t.AbnormalId == transferOut.AbnormalId);
            // After placement, the out audit can no longer be cancelled. A new transfer from
            // SchoolB back to SchoolA passes the condition check.
            Assert.False(manager.CancelTransferOutAudit(transferOut.AbnormalId));
            Assert.True(manager.CheckTransferCondition(student.StudentId, world.SchoolB, world.SchoolA, out reason));
        }

        /// <summary>
        /// SchoolC does not include the student's schooling length. The check with the default type
        /// refuses and returns the reason string shown, while OtherSystemTransfer passes for the
        /// same schools.
        /// </summary>
        [Fact]
        public void TransferRefusedByTheSchoolingLengthChecker()
        {
            Student student = AbnormalWorld.Student(world.A3);
            string reason;
            Assert.False(manager.CheckTransferCondition(student.StudentId, world.SchoolA, world.SchoolC, out reason));
            Assert.Equal("转入学校不包含当前学生所读的学制!", reason);
            Assert.True(manager.CheckTransferCondition(student.StudentId, world.SchoolA, world.SchoolC, TransferType.OtherSystemTransfer, out reason));
        }

        /// <summary>
        /// Cancelling an untouched application cancels both halves, so a second application for the
        /// same student is accepted.
        /// </summary>
        [Fact]
        public void TransferCancelledAsAPairAndAuditsUndone()
        {
            Student student = AbnormalWorld.Student(world.A3);
            TransferOut first = Apply(student, world.SchoolB);
            Assert.True(manager.CancelTransferOut(first.AbnormalId));
            Assert.Equal(AbnormalProcessStatus.CancelStatus, manager.GetTransferOut(first.AbnormalId).Status);
            Assert.Equal(TransferInStatus.CancelStatus, manager.GetTransferIn(first.TransferInAbnormalId).InStatus);

            TransferOut second = Apply(student, world.SchoolB);
            int inId = second.TransferInAbnormalId;
            Assert.True(manager.AuditTransferOut(second.AbnormalId, 9, true, null));
            // These results are order-dependent. Just after the out audit, cancelling that audit
            // fails. Once the school has confirmed, cancelling the transfer-out fails but
            // cancelling the out audit succeeds.
            Assert.False(manager.CancelTransferOutAudit(second.AbnormalId));
            Assert.True(manager.ConfirmTransferIn(inId, 6, true, null));
            Assert.False(manager.CancelTransferOut(second.AbnormalId));
            Assert.True(manager.CancelTransferOutAudit(second.AbnormalId));
            Assert.True(manager.AuditTransferIn(inId, 9, false, "材料不全"));
            Assert.Equal(TransferInStatus.AuditDisagreeStatus, manager.GetTransferIn(inId).InStatus);
            // Undoing the refused in audit returns the transfer-in to SchoolAgreeStatus and
            // NotAuditStatus. In that state it can be edited, and criteria searches find it.
            Assert.True(manager.CancelTransferInAudit(inId));
            TransferIn undone = manager.GetTransferIn(inId);
            Assert.Equal(TransferInStatus.SchoolAgreeStatus, undone.InStatus);
            Assert.Equal(AbnormalProcessStatus.NotAuditStatus, undone.Status);
            undone.InReason = "就近";
            Assert.True(manager.EditTransferIn(undone));
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            criteria.StudentId = student.StudentId;
            criteria.Status = AbnormalProcessStatus.NotAuditStatus;
            Assert.Equal("就近", Assert.Single(manager.FindTransferIns(criteria)).InReason);
            Assert.Equal(second.AbnormalId, Assert.Single(manager.FindTransferOuts(criteria)).AbnormalId);
        }

        /// <summary>
        /// A suspension and a transfer-out are filed from SchoolA. The bureau's box then lists both
        /// halves of the transfer, and SchoolB's box lists only what it must act on.
        /// </summary>
        [Fact]
        public void MessageBoxListsThePendingAuditsOfTheAuditingOrg()
        {
            Student student = AbnormalWorld.Student(world.A3);
            ISuspendSchoolingManager suspensions = new SuspendSchoolingManager();
            SuspendSchooling suspension = SuspendSchooling.CreateSuspendSchooling();
            suspension.StudentId = student.StudentId;
            suspension.SchoolId = world.SchoolA;
            suspension.ApplyName = "甲校教务";
            suspension = suspensions.ApplySuspendSchooling(suspension);
            TransferOut transferOut = Apply(AbnormalWorld.Student(world.A3), world.SchoolB);
            // The returned student is discarded; only the data stored by this call matters for the
            // assertions below.
            AbnormalWorld.Student(world.B3);

            List<MessageBox> bureau = Messages("bureau", world.Bureau);
            // The message id is the abnormal id as a string, and the context is the applicant name
            // in brackets followed by the student name.
            MessageBox pending = Assert.Single(bureau, m => m.MessageType == "SuspendSchooling");
            Assert.Equal(suspension.AbnormalId.ToString(), pending.MessageId);
            Assert.Equal("[甲校教务]" + student.StudentName, pending.Context);
            string inId = transferOut.TransferInAbnormalId.ToString();
            // The message type string for a transfer-out is "TranferOut", matched exactly as the
            // box reports it.
            Assert.Contains(bureau, m => m.MessageType == "TranferOut" && m.MessageId == transferOut.AbnormalId.ToString());
            Assert.Contains(bureau, m => m.MessageType == "TransferIn" && m.MessageId == inId);

            NewsBoard opening = HistoryNewsGroupTests.News("开学", ReaderKind.GradeSchoolReader, 1);
            List<MessageBox> school = Messages("school", world.SchoolB);
            Assert.Contains(school, m => m.MessageType == "NewsBoard" && m.MessageId == opening.NewsId.ToString());
            // On the receiving school's side, the transfer-in message ends with the marker shown.
            Assert.Contains(school, m => m.MessageType == "TransferIn" && m.MessageId == inId && m.Context.EndsWith("(待确认)"));
            Assert.Contains(school, m => m.MessageType == "SchoolMessage");
            Assert.Contains(school, m => m.MessageType == "FillStudentInfo" && m.Context.StartsWith("三年级还有"));
            Assert.DoesNotContain(school, m => m.MessageType == "SuspendSchooling" || m.MessageType == "TranferOut");
        }

        /// <summary>
        /// The message box of an account of that org, made through the managers, logged in and
        /// its token checked on this thread as the service layer does.
        /// </summary>
        private static List<MessageBox> Messages(string userName, int orgId)
        {
            // The framework is bound to the org through CityOrgId. The framework stored by
            // AddOrgFramework becomes the account's OrgFramework, and its FrameworkId is used for
            // login.
            OrgFrameworkInfo framework = new OrgFrameworkInfo();
            framework.FrameworkName = userName;
            framework.CityOrgId = orgId;
            AccountInfo account = new AccountInfo();
            account.UserName = userName;
            account.Password = "pw-" + userName;
            account.Status = 1;
            // The account's org type is copied from the city org, so it matches whatever kind of
            // org orgId refers to.
            account.OrgType = ((IOrgManager)new OrgManager()).GetCityOrg(orgId).OrgType;
            account.OrgFramework = ((IOrgFrameworkManager)new OrgFrameworkManager()).AddOrgFramework(framework);
            AccountScopeInfo scope = new AccountScopeInfo();
            scope.CityOrg = new CityOrgInfo();
            scope.CityOrg.OrgId = orgId;
            // Two scopes on the same org give the account both schooling lengths; both share the
            // one CityOrgInfo instance.
            scope.SchoolingLength = new SchoolingLength(1, "小学", 6, 6);
            account.AccountScopes.Add(scope);
            AccountScopeInfo junior = new AccountScopeInfo();
            junior.CityOrg = scope.CityOrg;
            junior.SchoolingLength = new SchoolingLength(2, "初中", 3, 12);
            account.AccountScopes.Add(junior);
            IAccountManager accounts = new AccountManager();
            account = accounts.AddAccount(account);
            // Both the identity and the login name end in a full-width "＠" followed by "box". The
            // identity uses the account id, while login uses the user name.
            string token, identity = account.AccountId + "＠box";
            accounts.Login(framework.FrameworkId, userName + "＠box", account.Password, out token);
            // Verifying the hashed token with the identity is the step that runs on this thread,
            // as the summary describes, before GetMessageBox is called.
            new SrmUsernameTokenManager().VerifyToken(new UsernameToken(identity, token, PasswordOption.SendHashed));
            // The finally block clears Thread.CurrentPrincipal and logs out even when
            // GetMessageBox throws, so later tests on this thread do not run as this account.
            try
            {
                return new MessageBoxManager().GetMessageBox(account.AccountId.ToString(), 1);
            }
            finally
            {
                Thread.CurrentPrincipal = null;
                accounts.Logout(identity);
            }
        }
    }
}
