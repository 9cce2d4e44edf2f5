using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;

namespace Srm.Proxy.DAOImpl.AbnormalProcess
{
    /// <summary>
    /// Suspensions; the BackToSchool that ends one is not loaded (it links back here).
    /// </summary>
    public class SuspendSchoolingDao : AbnormalProcessDao<SuspendSchooling>, ISuspendSchoolingDao
    {
        public SuspendSchoolingDao() : base(AbnormalProcessType.SuspendSchooling)
        {
        }
    }
}
