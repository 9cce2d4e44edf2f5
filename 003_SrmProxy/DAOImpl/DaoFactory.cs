using Srm.BLL.DataInterface;

namespace Srm.Proxy.DAOImpl
{
    /// <summary>
    /// The data layer's entry, registered as the Spring object "DaoFactory". Each area's getters
    /// stand in their own part file.
    /// </summary>
    public partial class DaoFactory : IDaoFactory
    {
        /// <summary>
        /// The name is a getter's name less its "Get", e.g. "ClassDao".
        /// </summary>
        public IDaoBase GetDao(string daoName)
        {
            return (IDaoBase)GetType().GetMethod("Get" + daoName).Invoke(this, null);
        }
    }
}
