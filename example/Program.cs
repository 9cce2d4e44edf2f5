/*
 * Runs the example end to end against a fresh SQLite file. It sets up the database, stores two sex
 * codes and a two-level city region tree through the data code and region managers, and prints
 * what the reads return. It then runs Authority, which builds bureaus, an account framework, a
 * role and an account scoped to one district. It logs that account in, verifies the returned token
 * and calls three managers through Castle DynamicProxy proxies with AuthorInterceptor. Later steps
 * use ids returned by earlier adds, so the order of calls matters.
 */
using System;
using System.IO;
using System.Threading;
using Castle.DynamicProxy;
using Microsoft.Web.Services3.Security.Tokens;
using Srm.BLL.Authority;
using Srm.BLL.Authority.Security;
using Srm.BLL.Authority.Validation;
using Srm.BLL.DataCode;
using Srm.BLL.Org;
using Srm.Model.DataCode;
using Srm.Model.DTO.Authority;
using Srm.Model.DTO.DataCode;
using Srm.Model.DTO.Org;
using Srm.Proxy.DataProvider;

namespace Srm.Example
{
    /// <summary>
    /// The start: does the service layer's part (opens the configured database, creates the
    /// managers) and calls a few jobs on input it makes, printing what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Deleting the file first makes every run start empty; File.Delete does not throw when
            // the file is absent.
            File.Delete("srm-example.db");
            // The database is opened once and released before any manager is created.
            SrmDatabase.Open().Dispose();

            IDataCodeManager dataCodes = new DataCodeManager();
            dataCodes.AddSexType(new SexType("1", "男"));
            dataCodes.AddSexType(new SexType("2", "女"));
            foreach (SexType sex in dataCodes.GetAllSexTypes())
            {
                Console.WriteLine("SexType {0} {1}", sex.SexTypeCode, sex.CodeName);
            }

            IRegionManager regions = new RegionManager();
            CityRegionInfo city = new CityRegionInfo();
            city.RegionCode = "01";
            city.CodeName = "全市";
            // AddCityRegion returns the stored region, and its RegionId is the key that the
            // district then names as its parent.
            int cityId = regions.AddCityRegion(city).RegionId;
            CityRegionInfo district = new CityRegionInfo();
            district.RegionCode = "0101";
            district.CodeName = "黄浦区";
            district.ParentCityRegionId = cityId;
            regions.AddCityRegion(district);
            // The root is read back rather than reused, so the children count shows what the
            // region manager links under it.
            CityRegionInfo root = regions.GetRootCityRegion();
            Console.WriteLine("CityRegion {0} {1}, children: {2}", root.RegionCode, root.CodeName, root.ChildrenCityRegion.Count);

            Authority();
        }

        /// <summary>
        /// Adds one bureau with status 1 and org type 1 under parentOrgId, which is 0 for the top
        /// one, and returns the manager's result so callers can use its OrgId as a parent.
        /// </summary>
        private static CityOrgInfo Bureau(string name, int parentOrgId)
        {
            CityOrgInfo org = new CityOrgInfo();
            org.OrgName = name;
            org.Status = 1;
            org.ParentOrgId = parentOrgId;
            org.OrgType = new OrgType(1, null);
            return ((IOrgManager)new OrgManager()).AddCityOrg(org);
        }

        /// <summary>
        /// A role and an account scoped to one district are made through the managers; the account
        /// logs in, a later call's token is checked (which sets the current principal), and managers
        /// are called through AuthorInterceptor proxies: allowed, refused, and pruned to the scope.
        /// </summary>
        private static void Authority()
        {
            CityOrgInfo city = Bureau("市教育局", 0);
            CityOrgInfo huangpu = Bureau("黄浦区教育局", city.OrgId);
            // This second district is created but never added to the account's scope.
            Bureau("静安区教育局", city.OrgId);
            OrgFrameworkInfo framework = new OrgFrameworkInfo();
            framework.FrameworkName = "市教育局账户";
            framework.CityOrgId = city.OrgId;
            ((IOrgFrameworkManager)new OrgFrameworkManager()).AddOrgFramework(framework);

            ApplicationRoleInfo role = new ApplicationRoleInfo();
            role.RoleName = "账户管理员";
            role.ApplicationKind = new ApplicationKindManager().GetApplicationKind(1);
            role.Rights.Add(((IRightManager)new RightManager()).GetRight(11));
            new ApplicationRoleManager().AddApplicationRole(role);
            AccountInfo admin = new AccountInfo();
            admin.UserName = "admin";
            admin.Password = "admin-pw";
            admin.Status = 1;
            admin.OrgType = new OrgType(1, null);
            admin.OrgFramework = framework;
            admin.ApplicationRoles.Add(role);
            AccountScopeInfo scope = new AccountScopeInfo();
            // The account's only scope is the Huangpu bureau, not the city bureau above it.
            scope.CityOrg = huangpu;
            admin.AccountScopes.Add(scope);
            IAccountManager accounts = new AccountManager();
            accounts.AddAccount(admin);

            string token;
            // The user name carries the ＠web suffix; the token check and the logout below add the
            // same suffix to the account id.
            AccountInfo login = accounts.Login(framework.FrameworkId, "admin＠web", "admin-pw", out token);
            // Verifying the token is what sets Thread.CurrentPrincipal, which is printed next;
            // every guarded call comes after this step.
            new SrmUsernameTokenManager().VerifyToken(new UsernameToken(login.AccountId + "＠web", token, PasswordOption.SendHashed));
            Console.WriteLine("Login {0}, principal {1}", login.UserName, Thread.CurrentPrincipal.Identity.Name);

            ProxyGenerator proxies = new ProxyGenerator();
            // Each call on the proxy goes through AuthorInterceptor before it reaches the
            // AccountManager target.
            IAccountManager guardedAccounts = proxies.CreateInterfaceProxyWithTarget<IAccountManager>(new AccountManager(), new AuthorInterceptor());
            foreach (AccountInfo account in guardedAccounts.FindAccouts(new AccountCriteria()))
            {
                // ApplicationRoles[0] assumes every returned account has at least one role; an
                // account without one throws here.
                Console.WriteLine("Account {0} of {1}, role {2}", account.UserName, account.OrgFrameworkName, account.ApplicationRoles[0].RoleName);
            }
            IApplicationRoleManager guardedRoles = proxies.CreateInterfaceProxyWithTarget<IApplicationRoleManager>(new ApplicationRoleManager(), new AuthorInterceptor());
            try
            {
                // An empty role is expected to be refused; catching Exception prints any failure
                // the same way, whether it comes from the interceptor or from the manager.
                guardedRoles.AddApplicationRole(new ApplicationRoleInfo());
            }
            catch (Exception ex)
            {
                Console.WriteLine("AddApplicationRole refused: {0}", ex.Message);
            }
            IOrgManager guardedOrgs = proxies.CreateInterfaceProxyWithTarget<IOrgManager>(new OrgManager(), new AuthorInterceptor());
            // Through the proxy, the children list is expected to hold only the district inside
            // the account's scope.
            foreach (CityOrgInfo district in guardedOrgs.GetCityOrg(city.OrgId).ChildrenOrg)
            {
                Console.WriteLine("CityOrg {0} > {1}", city.OrgName, district.OrgName);
            }
            guardedAccounts.Logout(login.AccountId + "＠web");
        }
    }
}
