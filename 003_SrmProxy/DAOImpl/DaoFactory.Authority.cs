/*
 * Adds the authority getters to DaoFactory, each returning a new DAO as its BLL interface. The
 * name behind "Get" is also the string that DaoFactory.GetDao accepts. ApplicationKindDao,
 * ApplicationModuleDao, ApplicationRoleDao and RightDao hold no fields, so a new instance costs
 * nothing beyond the allocation.
 */
using Srm.Proxy.DAOImpl.Authority;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.Authority.IAccountDao GetAccountDao()
        {
            return new AccountDao();
        }

        public Srm.BLL.DataInterface.Authority.IAccountScopeDao GetAccountScopeDao()
        {
            return new AccountScopeDao();
        }

        public Srm.BLL.DataInterface.Authority.IApplicationKindDao GetApplicationKindDao()
        {
            return new ApplicationKindDao();
        }

        public Srm.BLL.DataInterface.Authority.IApplicationModuleDao GetApplicationModuleDao()
        {
            return new ApplicationModuleDao();
        }

        public Srm.BLL.DataInterface.Authority.IApplicationRoleDao GetApplicationRoleDao()
        {
            return new ApplicationRoleDao();
        }

        public Srm.BLL.DataInterface.Authority.IRightDao GetRightDao()
        {
            return new RightDao();
        }

        public Srm.BLL.DataInterface.Authority.IRightOrgTypeDao GetRightOrgTypeDao()
        {
            return new RightOrgTypeDao();
        }
    }
}
