using System;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.Org.ICityOrgDao GetCityOrgDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Org.IClassDao GetClassDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Org.IGradeDao GetGradeDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Org.IOrgFrameworkDao GetOrgFrameworkDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Org.ISchoolDao GetSchoolDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Org.ISchoolingGradeDao GetSchoolingGradeDao()
        {
            throw new NotImplementedException();
        }
    }
}
