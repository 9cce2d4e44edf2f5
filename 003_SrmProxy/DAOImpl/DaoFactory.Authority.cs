using System;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.Authority.IAccountDao GetAccountDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Authority.IAccountScopeDao GetAccountScopeDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Authority.IApplicationKindDao GetApplicationKindDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Authority.IApplicationModuleDao GetApplicationModuleDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Authority.IApplicationRoleDao GetApplicationRoleDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Authority.IRightDao GetRightDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Authority.IRightOrgTypeDao GetRightOrgTypeDao()
        {
            throw new NotImplementedException();
        }
    }
}
