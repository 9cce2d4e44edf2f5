/*
 * Handles transfers out, adding the receiving school's code and name and the id and status of a
 * linked transfer in.
 */
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;

namespace Srm.Proxy.DAOImpl.AbnormalProcess
{
    /// <summary>
    /// Transfers out; TransferInAbnormalId and TransferInStatus come from the TransferIn that links
    /// to it.
    /// </summary>
    public class TransferOutDao : AbnormalProcessDao<TransferOut>, ITransferOutDao
    {
        public TransferOutDao() : base(AbnormalProcessType.TransferOut)
        {
            // Both TransferIn columns come from a left join. Until a TransferIn points at this
            // transfer out they are null, and Set leaves those properties unset.
            ExtraSelect = ", COALESCE(t.InSchoolCode, ins.SchoolCode) AS InSchoolCode, COALESCE(t.InSchoolName, ins.SchoolName) AS InSchoolName"
                + ", ti.AbnormalId AS TransferInAbnormalId, ti.InStatus AS TransferInStatus";
            ExtraJoin = " LEFT JOIN School ins ON ins.OrgId = t.InSchoolId LEFT JOIN TransferIn ti ON ti.TransferOutAbnormalId = t.AbnormalId";
        }
    }
}
