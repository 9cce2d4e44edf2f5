/*
 * Abnormal-process message that reports the type name "TranferOut" and the fixed process code 21.
 */
namespace Srm.BLL.MessageBox
{
    /// <summary>
    /// 转学消息类型
    /// </summary>
    class TranferOutMessage : AbnormalProcessMessage, IMessageBox
    {
        public override string MessageType
        {
            get { return "TranferOut"; }
        }

        public override int AbnormalProcessCode
        {
            get { return 21; }
        }
    }
}
