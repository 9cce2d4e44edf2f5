/*
 * Adds the code-table getters to DaoFactory; each call returns a new generic code-table DAO under
 * its Ehs or Ers interface.
 */
using Srm.Proxy.DAOImpl.DataCode;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.DataCode.Ehs.IEhsGraduateTypeDao GetEhsGraduateTypeDao()
        {
            return new EhsGraduateTypeDao();
        }

        public Srm.BLL.DataInterface.DataCode.Ehs.IEhsStudentTypeDao GetEhsStudentTypeDao()
        {
            return new EhsStudentTypeDao();
        }

        public Srm.BLL.DataInterface.DataCode.Ers.IErsFamilyStatusDao GetErsFamilyStatusDao()
        {
            return new ErsFamilyStatusDao();
        }

        public Srm.BLL.DataInterface.DataCode.Ers.IErsStudentTypeDao GetErsStudentTypeDao()
        {
            return new ErsStudentTypeDao();
        }
    }
}
