/*
 * Adds the organisation getters to DaoFactory, each returning a new DAO as its BLL interface; the
 * part after "Get" is the name GetDao looks up.
 */
using Srm.Proxy.DAOImpl.Org;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.Org.ICityOrgDao GetCityOrgDao()
        {
            return new CityOrgDao();
        }

        public Srm.BLL.DataInterface.Org.IClassDao GetClassDao()
        {
            return new ClassDao();
        }

        public Srm.BLL.DataInterface.Org.IGradeDao GetGradeDao()
        {
            return new GradeDao();
        }

        public Srm.BLL.DataInterface.Org.IOrgFrameworkDao GetOrgFrameworkDao()
        {
            return new OrgFrameworkDao();
        }

        public Srm.BLL.DataInterface.Org.ISchoolDao GetSchoolDao()
        {
            return new SchoolDao();
        }

        public Srm.BLL.DataInterface.Org.ISchoolingGradeDao GetSchoolingGradeDao()
        {
            return new SchoolingGradeDao();
        }
    }
}
