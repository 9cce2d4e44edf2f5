/*
 * Exposes one shared DAO factory, which the static constructor fetches from the Spring application
 * context under the name "DaoFactory" the first time the type is used.
 */
using Spring.Context;
using Spring.Context.Support;

namespace Srm.BLL.DataInterface.DaoHelper
{
    public class DaoHelper
    {
        private static IDaoFactory _daoFactory;
        public static IDaoFactory DaoFactory
        {
            get
            {
                return _daoFactory;                
            }
        }

        static DaoHelper()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            _daoFactory = (IDaoFactory)ctx.GetObject("DaoFactory");
        }
    }
}
