namespace Srm.BLL.MessageBox
{
    /// <summary>
    /// Base status codes of the transfer-in lists in TransferInMessage: Accept is 1 (未审批), the
    /// requests awaiting confirmation; TransferOut is 2 (审批同意), the agreed transfers awaiting a
    /// class.
    /// </summary>
    public enum AbnormalProcessStatusCode : byte
    {
        Accept = 1,
        TransferOut = 2
    }
}
