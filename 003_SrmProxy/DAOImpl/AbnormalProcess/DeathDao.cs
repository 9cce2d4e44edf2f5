/*
 * Handles deaths through the shared two-row storage, with no derived columns or linked records.
 */
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;

namespace Srm.Proxy.DAOImpl.AbnormalProcess
{
    public class DeathDao : AbnormalProcessDao<Death>, IDeathDao
    {
        public DeathDao() : base(AbnormalProcessType.Death)
        {
        }
    }
}
