/*
 * Adds the statistic DataDao getter to DaoFactory.
 */
namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.Statistic.IDataDao GetDataDao()
        {
            return new Statistic.DataDao();
        }
    }
}
