/*
 * Holds one message as three strings: an id, a type and its content. All three are null until set,
 * and the class has no behaviour and no checks on their values.
 */
namespace Srm.Model.DTO.Message
{
    /// <summary>
    /// 消息箱
    /// </summary>
    public class MessageBox
    {
        protected string _messageId;
        protected string _messageType;
        protected string _context;

        public string MessageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }
        public string MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }
        public string Context
        {
            get { return _context; }
            set { _context = value; }
        }
        public MessageBox()
        {
        }
    }
}
