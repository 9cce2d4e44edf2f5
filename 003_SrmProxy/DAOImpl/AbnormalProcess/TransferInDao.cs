/*
 * Handles transfers in, adding class names and replacing a set TransferOut with a fresh read.
 */
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;

namespace Srm.Proxy.DAOImpl.AbnormalProcess
{
    /// <summary>
    /// Transfers in, each loaded with its TransferOut read afresh.
    /// </summary>
    public class TransferInDao : AbnormalProcessDao<TransferIn>, ITransferInDao
    {
        public TransferInDao() : base(AbnormalProcessType.TransferIn)
        {
            ExtraSelect = ClassSelect;
            ExtraJoin = ClassJoin;
        }

        protected override void Loaded(TransferIn entity)
        {
            base.Loaded(entity);
            // Only a TransferOut that is already set is reloaded, by TransferOutAbnormalId; if
            // that row is missing, the current object is kept.
            if (entity.TransferOut != null)
            {
                entity.TransferOut = new TransferOutDao().GetEntity(entity.TransferOutAbnormalId) ?? entity.TransferOut;
            }
        }
    }
}
