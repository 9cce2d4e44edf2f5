/*
 * Records one operation entry: which student and which account were involved, the log text, when
 * it happened and an integer operation kind. The properties are plain get/set wrappers over
 * protected fields. CreateNewOperationHistory returns an entry already stamped with the current
 * time. The public constructor leaves the timestamp at DateTime.MinValue, so callers using it must
 * set OperateDataTime themselves.
 */
using System;
using Srm.Model.Authority;
using Gxi.Attribute;

namespace Srm.Model.DTO.History
{
    /// <summary>
    /// 操作履历
    /// </summary>
    [Serializable]
    public class OperationHistory
    {
        #region Fields  
        protected int _historyId;
        protected string _studentId;
        protected string _studentCode;
        protected string _studentName;
        protected int _accountId;
        protected string _accountUserName;
        protected string _accountName;
        protected string _operateLog;
        protected DateTime _operateDataTime;
        /// <summary>
        /// Stored as a bare int; this class sets no range on the values callers put here.
        /// </summary>
        protected int _operateKind;  
        #endregion

        #region Constructors
        public OperationHistory()
        { }
        #endregion

        #region Properties
        public int HistoryId
        {
            get { return _historyId; }
            set { _historyId = value; }
        }
        public string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }
        public string StudentCode
        {
            get { return _studentCode; }
            set { _studentCode = value; }
        }
        public virtual string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        public int AccountId
        {
            get { return _accountId; }
            set { _accountId = value; }
        }
        public string AccountUserName
        {
            get { return _accountUserName; }
            set { _accountUserName = value; }
        }
        public string AccountName
        {
            get { return _accountName; }
            set { _accountName = value; }
        }
        public string OperateLog
        {
            get { return _operateLog; }
            set { _operateLog = value; }
        }
        public DateTime OperateDataTime
        {
            get { return _operateDataTime; }
            set { _operateDataTime = value; }
        }
        public int OperateKind
        {
            get { return _operateKind; }
            set { _operateKind = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Only the timestamp is filled; ids stay 0 and strings stay null until the caller sets
        /// them.
        /// </summary>
        public static OperationHistory CreateNewOperationHistory()
        {
            OperationHistory history = new OperationHistory();
            // DateTime.Now gives the machine's local time, not UTC. The value is written to the
            // field directly rather than through the property.
            history._operateDataTime = DateTime.Now;
            return history;
        }
        #endregion

    }
}
