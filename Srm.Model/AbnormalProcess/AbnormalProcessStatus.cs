namespace Srm.Model.AbnormalProcess
{
    /// <summary>
    /// Status filters of the "p_SearchActiveChange" search, passed as int. NotAudit is the base
    /// status 1 (未审批, Srm.Model.DTO.AbnormalProcess.AbnormalProcessStatus.NotAuditStatus);
    /// NotFinished is the transfer-in status 1 (学校未确认, TransferInStatus.SchoolNotConfirmStatus).
    /// </summary>
    public enum AbnormalProcessStatus
    {
        NotAudit = 1,
        NotFinished = 1
    }
}
