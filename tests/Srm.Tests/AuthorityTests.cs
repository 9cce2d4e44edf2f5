/*
 * Drives the authority layer against the temporary database from the class fixture. Accounts,
 * roles, rights, scopes and right-to-org-type links go through add, edit, find and remove, and the
 * results are read back. Helper methods build orgs, frameworks, roles, accounts, scopes, regions,
 * schools, schooling lengths and graded classes; each one stores its record through a manager and
 * returns the stored record, so tests chain them. Sign-in goes through SrmUsernameTokenManager,
 * which sets Thread.CurrentPrincipal. Guarded tests wrap managers in Castle proxies whose
 * AuthorInterceptor reads that principal, and Dispose clears the principal after each test.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security;
using System.Threading;
using Castle.DynamicProxy;
using Microsoft.Web.Services3.Security.Tokens;
using Srm.BLL.Authority;
using Srm.BLL.Authority.Security;
using Srm.BLL.Authority.Validation;
using Srm.BLL.Authority.Validation.Cache;
using Srm.BLL.Cache.Generic;
using Srm.BLL.DataCode;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.Org;
using Srm.Model.DataCode;
using Srm.Model.DTO.Authority;
using Srm.Model.DTO.DataCode;
using Srm.Model.DTO.Org;
using Srm.Model.Org;
using Xunit;

namespace Srm.Tests
{
    /// <summary>
    /// Accounts, roles, rights and scopes through the managers, and the service layer's part: login,
    /// the token check that sets the principal, and managers guarded by AuthorInterceptor proxies.
    /// The login cache lives across test classes, so every test logs in under its own drop type.
    /// </summary>
    public class AuthorityTests : IClassFixture<TempDatabase>, IDisposable
    {
        /// <summary>
        /// One generator is shared by every test, because Castle caches the proxy types it builds
        /// per generator and reuse avoids building them again.
        /// </summary>
        private static readonly ProxyGenerator proxies = new ProxyGenerator();
        /// <summary>
        /// Static because xUnit builds a new instance of the class for each test, and region codes
        /// must stay distinct across all of them; it is incremented before use, so the first region
        /// ends in "01".
        /// </summary>
        private static int _regions;
        /// <summary>
        /// Unguarded managers used for setup and for reading back. Calls on them skip
        /// AuthorInterceptor, so tests can use them before any sign-in and while signed in as a
        /// limited account.
        /// </summary>
        private readonly IOrgManager orgs = new OrgManager();
        private readonly IAccountManager accounts = new AccountManager();
        private readonly IApplicationRoleManager roles = new ApplicationRoleManager();
        private readonly IRightManager rights = new RightManager();
        /// <summary>
        /// VerifyToken either throws SecurityException or makes the token's identity the current
        /// principal, which later guarded calls and AccountHelper read.
        /// </summary>
        private readonly SrmUsernameTokenManager tokens = new SrmUsernameTokenManager();

        public void Dispose()
        {
            // Without this, a principal set by one test could stay on the thread and change what
            // guarded calls in the next test allow.
            Thread.CurrentPrincipal = null;
        }

        /// <summary>
        /// The checks apply only to calls made on the returned proxy; the target passed in stays
        /// unguarded, and each proxy gets its own interceptor.
        /// </summary>
        private static T Guarded<T>(T target) where T : class
        {
            return proxies.CreateInterfaceProxyWithTarget<T>(target, new AuthorInterceptor());
        }

        /// <summary>
        /// Tests pass 0 as the parent for a top-level org; the org is always active with org type
        /// code 1, and the returned record carries the new OrgId.
        /// </summary>
        private CityOrgInfo Org(string name, int parentOrgId)
        {
            CityOrgInfo org = new CityOrgInfo();
            org.OrgName = name;
            org.Status = 1;
            org.ParentOrgId = parentOrgId;
            org.OrgType = new OrgType(1, null);
            return orgs.AddCityOrg(org);
        }

        /// <summary>
        /// The name is the org name plus "账户", which LoginTokenCheckAndLogout reads back as "市局账户";
        /// the returned framework carries the FrameworkId that login needs.
        /// </summary>
        private static OrgFrameworkInfo Framework(CityOrgInfo org)
        {
            OrgFrameworkInfo framework = new OrgFrameworkInfo();
            framework.FrameworkName = org.OrgName + "账户";
            framework.CityOrgId = org.OrgId;
            return ((IOrgFrameworkManager)new OrgFrameworkManager()).AddOrgFramework(framework);
        }

        /// <summary>
        /// The name is built from the arguments, e.g. Role(1, 11, 12) is named "角色1-11,12". Rights
        /// are loaded by id so the role holds stored records in the order given.
        /// </summary>
        private ApplicationRoleInfo Role(int appId, params int[] rightIds)
        {
            ApplicationRoleInfo role = new ApplicationRoleInfo();
            role.RoleName = "角色" + appId + "-" + string.Join(",", rightIds);
            role.ApplicationKind = new ApplicationKindManager().GetApplicationKind(appId);
            foreach (int rightId in rightIds)
            {
                role.Rights.Add(rights.GetRight(rightId));
            }
            return roles.AddApplicationRole(role);
        }

        /// <summary>
        /// The password is "pw-" plus the user name, which SignIn and the login tests depend on;
        /// Name is the upper-cased user name, and roles are attached before the account is stored.
        /// </summary>
        private AccountInfo Account(string userName, OrgFrameworkInfo framework, params ApplicationRoleInfo[] accountRoles)
        {
            AccountInfo account = new AccountInfo();
            account.UserName = userName;
            account.Password = "pw-" + userName;
            account.Name = userName.ToUpperInvariant();
            account.Status = 1;
            account.OrgType = new OrgType(1, null);
            account.OrgFramework = framework;
            account.ApplicationRoles.AddRange(accountRoles);
            return accounts.AddAccount(account);
        }

        /// <summary>
        /// A code of 0 means the scope has no schooling length and covers the whole org; a null org
        /// gives a scope that names only a schooling length.
        /// </summary>
        private static AccountScopeInfo Scope(CityOrgInfo org, byte schoolingLengthCode)
        {
            AccountScopeInfo scope = new AccountScopeInfo();
            scope.CityOrg = org;
            scope.SchoolingLength = schoolingLengthCode == 0 ? null : new SchoolingLength(schoolingLengthCode, null, 0, 0);
            return scope;
        }

        /// <summary>
        /// Logs the account in under the drop type, then checks a later call's token as the service
        /// layer does, which makes the account the current principal. Returns the token.
        /// </summary>
        private string SignIn(AccountInfo account, string dropType)
        {
            string token;
            // The login name is the user name, "＠" and the drop type, so each test gets its own
            // login cache entry even when accounts are named alike.
            Assert.NotNull(accounts.Login(account.OrgFramework.FrameworkId, account.UserName + "＠" + dropType, account.Password, out token));
            // Later calls name the account by id rather than user name, so the principal becomes
            // "<AccountId>＠<dropType>", the same key Logout takes.
            tokens.VerifyToken(new UsernameToken(account.AccountId + "＠" + dropType, token, PasswordOption.SendHashed));
            return token;
        }

        [Fact]
        public void LoginTokenCheckAndLogout()
        {
            // Right 11 in application 1 is the right that GuardedCallsRefused… shows opens account
            // calls.
            AccountInfo account = Account("zhang", Framework(Org("市局", 0)), Role(1, 11));
            string token;
            // On success Login returns the stored account and hands out the token through the out
            // parameter.
            AccountInfo login = accounts.Login(account.OrgFramework.FrameworkId, "zhang＠j10", "pw-zhang", out token);
            Assert.Equal(account.AccountId, login.AccountId);

            // The login call itself is checked against the stored password; later calls against the token.
            tokens.VerifyToken(new UsernameToken("zhang＠j10【" + account.OrgFramework.FrameworkId, "pw-zhang", PasswordOption.SendHashed));
            // After the login-call check, the principal is named by the login name, not yet by the
            // account id.
            Assert.Equal("zhang＠j10", Thread.CurrentPrincipal.Identity.Name);
            string identity = account.AccountId + "＠j10";
            tokens.VerifyToken(new UsernameToken(identity, token, PasswordOption.SendHashed));
            Assert.Equal(identity, Thread.CurrentPrincipal.Identity.Name);
            // AccountHelper resolves the account from the current principal, so both reads depend
            // on the VerifyToken call just above.
            Assert.Equal(account.AccountId, new AccountHelper().GetAccountId());
            Assert.Equal("市局账户", new AccountHelper().GetAccountInfo().OrgFrameworkName);

            // A second login under the same name and drop type returns the same token, so the
            // first caller's token stays valid.
            string again;
            accounts.Login(account.OrgFramework.FrameworkId, "zhang＠j10", "pw-zhang", out again);
            Assert.Equal(token, again);
            accounts.Logout(identity);
            // Once logged out, the cached entry is gone and the same token is refused.
            Assert.Throws<SecurityException>(() => tokens.VerifyToken(new UsernameToken(identity, token, PasswordOption.SendHashed)));
        }

        [Fact]
        public void LoginAndTokenRefused()
        {
            OrgFrameworkInfo framework = Framework(Org("县局", 0));
            Account("wang", framework);
            // The disabled account is stored as active first and then switched to status 0 through
            // EditAccount.
            AccountInfo disabled = Account("zhao", framework);
            disabled.Status = 0;
            Assert.True(accounts.EditAccount(disabled));
            string token;
            // A wrong password gives a null account and also leaves the out token null.
            Assert.Null(accounts.Login(framework.FrameworkId, "wang＠refused", "wrong", out token));
            Assert.Null(token);
            // The right password under a framework the account does not belong to is refused as
            // well.
            Assert.Null(accounts.Login(framework.FrameworkId + 1, "wang＠refused", "pw-wang", out token));
            Assert.Null(accounts.Login(framework.FrameworkId, "zhao＠refused", "pw-zhao", out token));
            // The login-call form of the token check also refuses the disabled account, with
            // SecurityException instead of a null result.
            Assert.Throws<SecurityException>(() => tokens.VerifyToken(
                new UsernameToken("zhao＠refused【" + framework.FrameworkId, "pw-zhao", PasswordOption.SendHashed)));
        }

        [Fact]
        public void AccountsAddedEditedFoundAndRemoved()
        {
            CityOrgInfo city = Org("省城局", 0);
            CityOrgInfo district = Org("新区局", city.OrgId);
            ApplicationRoleInfo role = Role(1, 11, 12);
            AccountInfo account = new AccountInfo();
            account.UserName = "li";
            account.Password = "secret";
            account.Name = "李四";
            account.Status = 1;
            account.OrgType = new OrgType(1, null);
            account.OrgFramework = Framework(district);
            account.ApplicationRoles.Add(role);
            // The scope covers the district with no schooling length.
            account.AccountScopes.Add(Scope(district, 0));
            int id = accounts.AddAccount(account).AccountId;
            // A second account under the city, which the criteria searches below must tell apart
            // from the first.
            Account("other", Framework(city));

            AccountInfo got = accounts.GetAccount(id);
            // The password reads back exactly as it was stored.
            Assert.Equal("secret", got.Password);
            // OrgTypeName is filled in from org type code 1, not set by the test.
            Assert.Equal("教育局", got.OrgTypeName);
            Assert.Equal(district.OrgId, got.OrgFramework.CityOrgId);
            ApplicationRoleInfo gotRole = Assert.Single(got.ApplicationRoles);
            Assert.Equal(1, gotRole.ApplicationKind.AppId);
            Assert.Equal(new[] { 11, 12 }, gotRole.Rights.ConvertAll(r => r.RightId));
            Assert.Equal("新区局", Assert.Single(got.AccountScopes).CityOrg.OrgName);

            // The criteria combine a part of the name ("四" in "李四"), role, application and parent
            // org. The account's framework is on the district, whose parent is the city, so it
            // matches.
            AccountCriteria criteria = new AccountCriteria();
            criteria.Name = "四";
            criteria.RoleId = role.RoleId;
            criteria.AppId = 1;
            criteria.ParentOrgId = city.OrgId;
            Assert.Equal(id, Assert.Single(accounts.FindAccouts(criteria)).AccountId);
            criteria = new AccountCriteria();
            // "省城" matches the city's org name "省城局" but not the district, so only the account
            // under the city is found.
            criteria.OrgName = "省城";
            Assert.Equal("other", Assert.Single(accounts.FindAccouts(criteria)).UserName);
            criteria = new AccountCriteria();
            criteria.OrgId = district.OrgId;
            // The district's only account is the one named as current, and the search comes back
            // empty.
            criteria.CurrentAccountId = id;
            Assert.Empty(accounts.FindAccouts(criteria));

            got.Name = "李五";
            // Clearing roles on edit removes them from the stored account, but scopes left as they
            // were stay untouched, as the next asserts show.
            got.ApplicationRoles.Clear();
            Assert.True(accounts.EditAccount(got));
            got = accounts.GetAccount(id);
            Assert.Equal("李五", got.Name);
            Assert.Empty(got.ApplicationRoles);
            Assert.Single(got.AccountScopes);
            Assert.True(accounts.RemoveAccount(got));
            Assert.Null(accounts.GetAccount(id));
        }

        [Fact]
        public void AccountScopeAddedEditedAndRemoved()
        {
            CityOrgInfo org = Org("镇局", 0);
            // The scope below refers to schooling length 3, so it must exist first; Length stores
            // it only once across tests.
            Length(3);
            AccountInfo account = Account("sun", Framework(org));
            IAccountScopeManager scopes = new AccountScopeManager();
            // The scope starts with only a schooling length and gets its org on edit.
            AccountScopeInfo scope = Scope(null, 3);
            scope.AccountId = account.AccountId;
            int scopeId = scopes.AddAccountScope(scope).ScopeId;

            AccountScopeInfo got = scopes.GetAccountScope(scopeId);
            Assert.Equal("学制3", got.SchoolingLength.CodeName);
            Assert.Null(got.CityOrg);
            got.CityOrg = org;
            Assert.True(scopes.EditAccountScope(got));
            // The edited scope is seen through the account that owns it.
            Assert.Equal(org.OrgId, Assert.Single(accounts.GetAccount(account.AccountId).AccountScopes).CityOrg.OrgId);
            Assert.True(scopes.RemoveAccountScope(got));
            Assert.Null(scopes.GetAccountScope(scopeId));
        }

        [Fact]
        public void ApplicationKindsAndModules()
        {
            IApplicationKindManager kinds = new ApplicationKindManager();
            // The assertions expect four application kinds, 1 to 4, and a null result for an
            // unknown id.
            Assert.Equal(new[] { 1, 2, 3, 4 }, kinds.GetAllApplicationKinds().ConvertAll(k => k.AppId));
            Assert.Equal("中考", kinds.GetApplicationKind(3).AppName);
            Assert.Null(kinds.GetApplicationKind(9));

            IApplicationModuleManger modules = new ApplicationModuleManger();
            ApplicationModuleInfo module = modules.GetApplicationModule(8);
            Assert.Equal("账户管理", module.ModuleName);
            Assert.Equal("学籍", module.ApplicationKind.AppName);
            // Application 1 owns modules 2, 3, 7, 8 and 9; application 2 owns none, and five
            // modules exist in all.
            Assert.Equal(new[] { 2, 3, 7, 8, 9 }, modules.GetApplicationModulesByApplicationId(1).ConvertAll(m => m.ModuleId));
            Assert.Empty(modules.GetApplicationModulesByApplicationId(2));
            Assert.Equal(5, modules.GetAllApplicationModules().Count);
        }

        [Fact]
        public void RolesWithRightsAddedEditedListedAndRemoved()
        {
            ApplicationRoleInfo role = Role(1, 3, 4);
            ApplicationRoleInfo got = roles.GetApplicationRole(role.RoleId);
            Assert.Equal("学籍", got.ApplicationKind.AppName);
            // Right 3, the first given to the role, belongs to the module named "学校组织管理".
            Assert.Equal("学校组织管理", got.Rights[0].ApplicationModule.ModuleName);
            got.RoleName = "校管";
            // Right 3 is dropped and 504 is appended, so the stored rights become 4 then 504.
            got.Rights.RemoveAt(0);
            got.Rights.Add(rights.GetRight(504));
            Assert.True(roles.EditApplicationRole(got));
            got = roles.GetApplicationRole(role.RoleId);
            Assert.Equal("校管", got.RoleName);
            Assert.Equal(new[] { 4, 504 }, got.Rights.ConvertAll(r => r.RightId));
            Assert.Contains(roles.GetAllApplicationRoles(), r => r.RoleName == "校管");

            // A removed role is gone from its accounts too.
            AccountInfo account = Account("qian", Framework(Org("乡局", 0)), got);
            Assert.True(roles.RemoveApplicationRole(got));
            Assert.Null(roles.GetApplicationRole(role.RoleId));
            Assert.Empty(accounts.GetAccount(account.AccountId).ApplicationRoles);
        }

        [Fact]
        public void RightsByModuleAndOrgTypeOpenedAndClosedForAccounts()
        {
            // Six rights are expected in all; right 504 sits in module 7, and module 2 holds
            // rights 3 and 4.
            Assert.Equal(6, rights.GetAllRights().Count);
            Assert.Equal("学籍_管理学校", rights.GetRight(504).RightName);
            Assert.Equal(7, rights.GetRight(504).ApplicationModule.ModuleId);
            Assert.Equal(new[] { 3, 4 }, rights.GetRightsByModuleId(2).ConvertAll(r => r.RightId));

            AccountInfo account = Account("zhou", Framework(Org("市直局", 0)), Role(1, 3));
            // Linking right 6 to org type 1 in application 1 makes it the only org-type right for
            // this account, whose org type is also 1.
            RightOrgType link = new RightOrgType();
            link.OrgTypeCode = 1;
            link.RightId = 6;
            link.AppId = 1;
            ((IRightOrgTypeManager)new RightOrgTypeManager()).AddRightOrgType(link);
            Assert.Equal(6, Assert.Single(rights.GetOrgTypeRightByAccountId(account.AccountId)).RightId);

            List<AccountInfo> list = new List<AccountInfo> { account };
            // Mode 1 adds right 12 to the first role of each listed account, giving rights 3 and
            // 12; mode 2 then removes right 3, leaving only 12.
            Assert.True(rights.EditAccountRights(list, rights.GetRight(12), 1));
            Assert.Equal(new[] { 3, 12 }, accounts.GetAccount(account.AccountId).ApplicationRoles[0].Rights.ConvertAll(r => r.RightId));
            Assert.True(rights.EditAccountRights(list, rights.GetRight(3), 2));
            Assert.Equal(12, Assert.Single(accounts.GetAccount(account.AccountId).ApplicationRoles[0].Rights).RightId);
        }

        [Fact]
        public void RightOrgTypeLinksListedFoundEditedAndRemoved()
        {
            IRightOrgTypeManager links = new RightOrgTypeManager();
            // Other tests add links too, so the table is emptied first to make the counts below
            // exact.
            links.RemoveAllRightOrgType();
            // Each row is org type code, right id, application id.
            foreach (int[] row in new[] { new[] { 3, 4, 1 }, new[] { 3, 504, 1 }, new[] { 1, 11, 2 } })
            {
                RightOrgType link = new RightOrgType();
                link.OrgTypeCode = row[0];
                link.RightId = row[1];
                link.AppId = row[2];
                Assert.NotNull(links.AddRightOrgType(link));
            }
            Assert.Equal(3, links.GetAllRightOrgType().Count);
            RightOrgTypeCriteria criteria = new RightOrgTypeCriteria();
            criteria.OrgTypeCode = 3;
            // Org type 3 has two links, to rights 4 and 504; adding the right id narrows the
            // result to the single link for 504.
            Assert.Equal(new[] { 4, 504 }, links.FindRightOrgType(criteria).ConvertAll(l => l.RightId));
            criteria.RightId = 504;
            RightOrgType found = Assert.Single(links.FindRightOrgType(criteria));
            // Moving that link to application 2 puts it beside the link to right 11.
            found.AppId = 2;
            Assert.True(links.EditRightOrgType(found));

            // Removing by the application takes both links of application 2.
            Assert.True(links.RemoveRightOrgTypeByAppId(found));
            // Only the link to right 4, still under application 1, remains.
            Assert.Equal(4, Assert.Single(links.GetAllRightOrgType()).RightId);
            Assert.True(links.RemoveAllRightOrgType());
            Assert.Empty(links.GetAllRightOrgType());
        }

        [Fact]
        public void GuardedCallsRefusedWithoutPrincipalKindOrRightAndAllowedWithThem()
        {
            OrgFrameworkInfo framework = Framework(Org("北局", 0));
            // Admin has right 11 in application 1, reader has only right 3 there, and examiner has
            // right 11 but in application 2.
            AccountInfo admin = Account("admin", framework, Role(1, 11));
            AccountInfo reader = Account("reader", framework, Role(1, 3));
            AccountInfo examiner = Account("examiner", framework, Role(2, 11));
            IAccountManager guarded = Guarded<IAccountManager>(new AccountManager());
            // Makes the first call run with no principal, whatever ran earlier on the thread.
            Thread.CurrentPrincipal = null;

            // With no principal, the interceptor refuses before any right is checked.
            Exception refused = Assert.Throws<Exception>(() => guarded.GetAccount(admin.AccountId));
            Assert.Equal("System Error! AccountInfo lose!", refused.Message);
            SignIn(reader, "guard");
            // Reader is in application 1 but lacks the right that GetAccount needs.
            refused = Assert.Throws<Exception>(() => guarded.GetAccount(admin.AccountId));
            Assert.Equal("Account hasn't the rights!", refused.Message);
            SignIn(examiner, "guard");
            // Examiner holds the same right as admin, but in another application, so the
            // application-kind check refuses it.
            refused = Assert.Throws<Exception>(() => guarded.FindAccouts(new AccountCriteria()));
            Assert.Equal("Account hasn't rights to access this applicationkind!", refused.Message);
            SignIn(admin, "guard");
            Assert.Equal("reader", guarded.GetAccount(reader.AccountId).UserName);
            // Logout goes through the proxy while signed in as admin and clears all three cache
            // entries this test made.
            foreach (AccountInfo account in new[] { admin, reader, examiner })
            {
                guarded.Logout(account.AccountId + "＠guard");
            }
        }

        [Fact]
        public void GuardedOrgCallsCheckedAgainstScopeAndResultsPruned()
        {
            CityOrgInfo city = Org("南市局", 0);
            CityOrgInfo east = Org("东区", city.OrgId);
            CityOrgInfo west = Org("西区", city.OrgId);
            // The account holds right 6 in application 1, and its one scope is the east district.
            AccountInfo account = Account("east", Framework(city), Role(1, 6));
            IAccountScopeManager scopes = new AccountScopeManager();
            AccountScopeInfo scope = Scope(east, 0);
            scope.AccountId = account.AccountId;
            scopes.AddAccountScope(scope);
            SignIn(account, "scope");
            IOrgManager guarded = Guarded<IOrgManager>(new OrgManager());

            // The new name is set only on the local object; the refused edit never stores it.
            west.OrgName = "西城区";
            Exception refused = Assert.Throws<Exception>(() => guarded.EditCityOrg(west));
            Assert.Equal("Account hasn't rights to access the CityOrg!", refused.Message);
            east.OrgName = "东城区";
            Assert.True(guarded.EditCityOrg(east));
            IOrgFrameworkManager frameworks = Guarded<IOrgFrameworkManager>(new OrgFrameworkManager());
            // The west framework is made through the unguarded manager; only the edit goes through
            // the proxy.
            OrgFrameworkInfo westOffice = Framework(west);
            refused = Assert.Throws<Exception>(() => frameworks.EditOrgFramework(westOffice));
            Assert.Equal("Account hasn't rights to access the OrgFramework!", refused.Message);
            // The east framework is inside the scope, so its edit is allowed.
            Assert.True(frameworks.EditOrgFramework(Framework(east)));

            // The city is only viewed: its children outside the scope are pruned, as are list items.
            CityOrgInfo tree = guarded.GetCityOrg(city.OrgId);
            // Only the east child is left, already renamed "东城区" by the allowed edit above.
            Assert.Equal("东城区", Assert.Single(tree.ChildrenOrg).OrgName);
            // The list keeps the city, as the ancestor of the scope, and east; west and orgs made
            // by other tests are dropped.
            Assert.Equal(new[] { city.OrgId, east.OrgId }, guarded.FindCityOrgs(new CityOrgCriteria()).ConvertAll(o => o.OrgId));
            // Read without the proxy, west still has its stored name, so the refused edit changed
            // nothing.
            Assert.Equal("西区", orgs.GetCityOrg(west.OrgId).OrgName);
            accounts.Logout(account.AccountId + "＠scope");
        }

        /// <summary>
        /// A region whose nine-character code starts the school codes, and a school under the org.
        /// </summary>
        private static SchoolInfo School(string name, int parentOrgId)
        {
            // The code is "3201010" plus two digits, nine characters in all, and the counter goes
            // up first, so the first call gives "…01" with the name "区1".
            CityRegionInfo region = new CityRegionInfo();
            region.RegionCode = "3201010" + (++_regions).ToString("D2");
            region.CodeName = "区" + _regions;
            SchoolInfo school = new SchoolInfo();
            school.SchoolName = name;
            // The school's org carries only its parent and region; AddSchool returns the school
            // with the OrgId the tests use.
            school.CityOrg = new CityOrgInfo();
            school.CityOrg.ParentOrgId = parentOrgId;
            school.CityOrg.CityRegionId = new RegionManager().AddCityRegion(region).RegionId;
            return ((ISchoolManager)new SchoolManager()).AddSchool(school);
        }

        /// <summary>
        /// Adds the length only when it is absent, then reads it again, so every call returns the
        /// stored record and tests can share codes.
        /// </summary>
        private static SchoolingLength Length(byte code)
        {
            IDataCodeManager codes = new DataCodeManager();
            if (codes.GetSchoolingLength(code) == null)
            {
                codes.AddSchoolingLength(new SchoolingLength(code, "学制" + code, 3, 6));
            }
            return codes.GetSchoolingLength(code);
        }

        /// <summary>
        /// A grade of the school in the given schooling length, with one class.
        /// </summary>
        private static GradeInfo GradeWithClass(SchoolInfo school, byte schoolingLengthCode)
        {
            // A new schooling grade numbered 1 is stored straight through the DAO for the given
            // length on every call; the grade reaches its length only through this record.
            SchoolingGrade schoolingGrade = new SchoolingGrade();
            schoolingGrade.No = 1;
            schoolingGrade.GradeName = "一年级";
            schoolingGrade.SchoolingLength = Length(schoolingLengthCode);
            DaoFactory.GetSchoolingGradeDao().Add(schoolingGrade);
            GradeInfo grade = new GradeInfo();
            grade.GradeName = "2020级";
            grade.EntranceYear = "2020";
            grade.Status = 1;
            grade.SchoolId = school.OrgId;
            grade.CityOrg = new CityOrgInfo();
            grade.CityOrg.SchoolingGrade = schoolingGrade;
            // The grade has its own org, whose OrgId the access-list tests check, and points at
            // its school through SchoolId.
            grade = ((IGradeManager)new GradeManager()).AddGrade(grade);
            ClassInfo _class = new ClassInfo();
            _class.ClassName = "一班";
            _class.GradeId = grade.GradeId;
            _class.Status = 1;
            // The stored class is appended to the returned grade, so tests can read its ClassId.
            grade.Classes.Add(((IClassManager)new ClassManager()).AddClass(_class));
            return grade;
        }

        [Fact]
        public void AccessListsOfOrgsGradesAndClasses()
        {
            CityOrgInfo city = Org("西市局", 0);
            CityOrgInfo north = Org("北区", city.OrgId);
            CityOrgInfo south = Org("南区", city.OrgId);
            // Both schools use schooling length 2 and sit under different districts.
            GradeInfo northGrade = GradeWithClass(School("北小", north.OrgId), 2);
            GradeInfo southGrade = GradeWithClass(School("南小", south.OrgId), 2);
            OrgFrameworkInfo framework = Framework(city);
            AccountInfo account = Account("north", framework);
            IAccountScopeManager scopes = new AccountScopeManager();
            AccountScopeInfo scope = Scope(north, 0);
            scope.AccountId = account.AccountId;
            scopes.AddAccountScope(scope);

            AccountCityOrgGradeClassAccessList lists = new AccountAccessRightMananger().BuildAccountCityOrgGradeClassAccessList(account.AccountId);
            // The access list holds the city, as ancestor of the scope, and the north district
            // itself.
            Assert.Equal(new[] { city.OrgId, north.OrgId }, lists.OrgIdAccessList);
            // The grade's own org falls under north and is granted, while the south district is
            // not.
            Assert.Contains(northGrade.CityOrg.OrgId, lists.OrgIdRightList);
            Assert.DoesNotContain(south.OrgId, lists.OrgIdRightList);
            Assert.Equal(new[] { northGrade.GradeId }, lists.GradeAccessList);
            Assert.Equal(new[] { northGrade.GradeId }, lists.GradeRightList);
            Assert.Equal(new[] { northGrade.Classes[0].ClassId }, lists.ClassRightList);

            // Without scopes the account manages its whole framework.
            lists = new AccountAccessRightMananger().BuildAccountCityOrgGradeClassAccessList(Account("city", framework).AccountId);
            // With no scope, both grades and both classes under the framework's city are granted.
            Assert.Equal(new[] { northGrade.GradeId, southGrade.GradeId }, lists.GradeRightList);
            Assert.Equal(2, lists.ClassRightList.Count);
        }

        [Fact]
        public void SchoolingLengthScopeGrantsTheGradesOfThatLengthInListsAndGuardedCalls()
        {
            CityOrgInfo city = Org("东市局", 0);
            SchoolInfo school = School("九年一贯制", city.OrgId);
            // One school holds grades of length 2 and 3; a second school also has a length 2
            // grade, which the scope must not reach.
            GradeInfo primary = GradeWithClass(school, 2);
            GradeInfo junior = GradeWithClass(school, 3);
            GradeWithClass(School("别校", city.OrgId), 2);
            AccountInfo account = Account("junior", Framework(city), Role(1, 3));
            IAccountScopeManager scopes = new AccountScopeManager();
            // The scope names both the school's org and length 3, so only the junior grade is
            // granted.
            AccountScopeInfo scope = Scope(school.CityOrg, 3);
            scope.AccountId = account.AccountId;
            scopes.AddAccountScope(scope);

            AccountCityOrgGradeClassAccessList lists = new AccountAccessRightMananger().BuildAccountCityOrgGradeClassAccessList(account.AccountId);
            Assert.Equal(new[] { junior.GradeId }, lists.GradeRightList);
            Assert.Equal(new[] { junior.Classes[0].ClassId }, lists.ClassRightList);
            // The school is reachable for viewing while the primary grade's org is not granted.
            Assert.Contains(school.OrgId, lists.OrgIdAccessList);
            Assert.DoesNotContain(primary.CityOrg.OrgId, lists.OrgIdRightList);

            // The school is viewed with only the granted grade; the other grade is refused.
            SignIn(account, "length");
            SchoolInfo got = Guarded<ISchoolManager>(new SchoolManager()).GetSchool(school.OrgId);
            // GetSchool through the proxy drops the primary grade and returns the junior grade
            // with its one class.
            Assert.Equal(junior.GradeId, Assert.Single(got.Grades).GradeId);
            Assert.Single(got.Grades[0].Classes);
            IGradeManager grades = Guarded<IGradeManager>(new GradeManager());
            Assert.Single(grades.GetGrade(junior.GradeId).Classes);
            // Reading the grade outside the scope directly is refused, not pruned.
            Exception refused = Assert.Throws<Exception>(() => grades.GetGrade(primary.GradeId));
            Assert.Equal("Account hasn't rights to access the Grade!", refused.Message);
            IClassManager classes = Guarded<IClassManager>(new ClassManager());
            Assert.Equal("一班", classes.GetClass(junior.Classes[0].ClassId).ClassName);
            // The class of the primary grade is refused the same way.
            refused = Assert.Throws<Exception>(() => classes.GetClass(primary.Classes[0].ClassId));
            Assert.Equal("Account hasn't rights to access the Class!", refused.Message);
            accounts.Logout(account.AccountId + "＠length");
        }

        [Fact]
        public void IdleLoginDroppedByCollector()
        {
            OrgFrameworkInfo framework = Framework(Org("idle局", 0));
            AccountInfo idle = Account("idle", framework);
            AccountInfo busy = Account("busy", framework);
            // Both accounts log in under "j19", so their cache keys differ only by account id.
            string idleToken = SignIn(idle, "j19");
            string busyToken = SignIn(busy, "j19");
            // The test expects this accessor to reach the same cache that login filled, since it
            // reads both entries by key.
            CacheAccessor<string, UserData> cache = new UserListCacheAccessorFactory().CreateInstance();
            // The private "_cache" field is read through reflection so the test can set the access
            // times.
            IDictionary<string, ICacheEntry<UserData>> entries = (IDictionary<string, ICacheEntry<UserData>>)typeof(CacheAccessor<string, UserData>)
                .GetField("_cache", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cache);
            string idleKey = idle.AccountId + "＠j19";
            ((UserListCacheEntry)entries[idleKey]).AccessTime = DateTime.Now.AddMinutes(-21);
            ((UserListCacheEntry)entries[busy.AccountId + "＠j19"]).AccessTime = DateTime.Now.AddMinutes(-19);

            // Polls at most 200 times, 10 ms apart, about two seconds in all, for the collector to
            // drop the idle entry, and stops as soon as it is gone.
            for (int i = 0; i < 200 && cache.ContainsKey(idleKey); i++)
            {
                Thread.Sleep(10);
            }
            Assert.False(cache.ContainsKey(idleKey));
            // Without its cache entry the idle token is refused, while the busy one still passes.
            Assert.Throws<SecurityException>(() => tokens.VerifyToken(new UsernameToken(idleKey, idleToken, PasswordOption.SendHashed)));
            tokens.VerifyToken(new UsernameToken(busy.AccountId + "＠j19", busyToken, PasswordOption.SendHashed));
            accounts.Logout(busy.AccountId + "＠j19");
        }
    }
}
