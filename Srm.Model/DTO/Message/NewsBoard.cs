/*
 * Models a campus notice and its on/off status. NewsBoard holds the notice data. Its
 * CreateNewsBoard factories stamp the send time from the local clock, set the reader kind and app,
 * and start every notice enabled. NewsBoardStatus acts like an enumeration of two shared
 * instances, Enable and Disable. Equals, GetHashCode and == compare them by StatusCode, so a
 * status rebuilt by a serializer or by the public constructor still matches the shared instance
 * with the same code.
 */
using System;
using System.Xml.Serialization;

namespace Srm.Model.DTO.Message
{
    [Serializable]
    /// <summary>
    /// 校园信息
    /// </summary>
    [XmlType("NewsBoard", Namespace = "http://SIUP/SharedTypes")]
    public class NewsBoard
    {

        protected int _newsId;
        protected string  _title;
        protected string _context;
        protected DateTime _sendTime;
        protected ReaderKind _readerKind;
        protected int _appId;
        protected String _appName;	//系统名称，
        protected NewsBoardStatus _status;	//Enable、Disables

        public NewsBoard()
        {
        }

        /// <summary>
        /// 获取或设置《校园信息》的Id。
        /// 用于标识具体的《校园信息》。
        /// </summary>
        public int NewsId
        {
            get { return this._newsId; }
            set { this._newsId = value; }
        }

        /// <summary>
        /// 获取或设置《校园信息》的标题。
        /// </summary>
        public string Title
        {
            get { return this._title; }
            set { this._title = value; }
        }

        /// <summary>
        /// 获取或设置《校园信息》的内容。
        /// </summary>
        public string Context
        {
            get { return this._context; }
            set { this._context = value; }
        }

        /// <summary>
        /// 获取或设置《校园信息》的发送时间。
        /// </summary>
        public DateTime SendTime
        {
            get { return this._sendTime; }
            set { this._sendTime = value; }
        }

        /// <summary>
        /// 获取或设置《校园信息》的接收者种类。
        /// </summary>
        public ReaderKind ReaderKind
        {
            get { return this._readerKind; }
            set { this._readerKind = value; }
        }
        public int AppId
        {
            get { return _appId; }
            set { _appId = value; }
        }
        public string AppName
        {
            get { return _appName; }
            set { _appName = value; }
        }
        /// <summary>
        /// 获取或设置《校园信息》的状态。
        /// </summary>
        public NewsBoardStatus Status
        {
            get { return this._status; }
            set { this._status = value; }
        }
        /// <summary>
        /// Enable and Disable store the shared status instances. Because equality goes by code,
        /// later checks work the same whether Status holds a shared instance or a deserialized
        /// copy.
        /// </summary>
        public void Enable()
        {
            Status = NewsBoardStatus.Enable;
        }
        public void Disable()
        {
            Status = NewsBoardStatus.Disable;
        }
        /// <summary>
        /// Without an app id the notice is assigned app 1. AppName is left null by both overloads.
        /// </summary>
        public static NewsBoard CreateNewsBoard(ReaderKind readerKind)
        {
            NewsBoard newsBoard = new NewsBoard();
            newsBoard.SendTime = DateTime.Now;
            newsBoard.ReaderKind = readerKind;
            newsBoard.AppId = 1;
            newsBoard.Status=NewsBoardStatus.Enable;
            return newsBoard;
        }

        /// <summary>
        /// Same as the overload above, but the app id comes from the caller and is not checked.
        /// </summary>
        public static NewsBoard CreateNewsBoard(ReaderKind readerKind,int appId)
        {
            NewsBoard newsBoard = new NewsBoard();
            newsBoard.SendTime = DateTime.Now;
            newsBoard.ReaderKind = readerKind;
            newsBoard.AppId = appId;
            newsBoard.Status = NewsBoardStatus.Enable;
            return newsBoard;
        }

    }

    /// <summary>
    /// 《校园信息》的状态。
    /// </summary>
    public class NewsBoardStatus
    {
        /// <summary>
        /// Shared instances behind the Enable and Disable properties. Their codes, 1 and 2, are
        /// what Equals compares; the names play no part in equality.
        /// </summary>
        private static readonly NewsBoardStatus _enable =
            new NewsBoardStatus(1, "有效");
        private static readonly NewsBoardStatus _disable =
            new NewsBoardStatus(2, "无效");

        private byte _statusCode;
        private string _statusName;


        /// <summary>
        /// Leaves code 0 and a null name, which matches neither shared status until StatusCode is
        /// set. XmlSerializer needs a public parameterless constructor like this one to create
        /// instances.
        /// </summary>
        public NewsBoardStatus()
        {
        }

        private NewsBoardStatus(byte statusCode, string statusName)
        {
            this._statusCode = statusCode;
            this._statusName = statusName;
        }

        /// <summary>
        /// The public setter lets serializers restore the code. Writing it on Enable or Disable
        /// would change that shared instance for every user.
        /// </summary>
        public virtual byte StatusCode
        {
            set { _statusCode = value; }
            get { return _statusCode; }
        }

        public virtual string StatusName
        {
            set { _statusName = value; }
            get { return _statusName; }
        }

        /// <summary>
        /// Compares codes only, so instances with different names but the same code are equal, and
        /// so are subclass instances with that code.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is NewsBoardStatus)
            {
                return this.StatusCode == ((NewsBoardStatus)obj).StatusCode;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Built from the code alone to match Equals: equal codes give equal strings and so equal
        /// hashes. Example: code 1 hashes the string "1NewsBoardStatus".
        /// </summary>
        public override int GetHashCode()
        {
            return (this.StatusCode + "NewsBoardStatus").GetHashCode();
        }

        /// <summary>
        /// Tests obj1 for null by reference first, so Equals is never called on null. So null ==
        /// null is true and null == Enable is false. Enable == null reaches Equals, which returns
        /// false because null fails its type test.
        /// </summary>
        public static bool operator ==(NewsBoardStatus obj1, NewsBoardStatus obj2)
        {
            if (ReferenceEquals(obj1, null))
            {
                return ReferenceEquals(obj2, null);
            }
            return obj1.Equals(obj2);
        }

        public static bool operator !=(NewsBoardStatus obj1, NewsBoardStatus obj2)
        {
            return !(obj1 == obj2);
        }

        public static NewsBoardStatus Enable
        {
            get { return NewsBoardStatus._enable; }
        }
        public static NewsBoardStatus Disable
        {
            get { return NewsBoardStatus._disable; }
        }
    }
}
