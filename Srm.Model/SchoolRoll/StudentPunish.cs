/*
 * Records one disciplinary action against a student. It holds the date, reason, file number, the
 * Punish code and the Student, plus an optional cancellation date and file number. PunishName is
 * read-only and derived from the Punish reference. Nothing here checks that the two cancellation
 * fields are set together or that cancellation comes after PunishDate.
 */
using System;
using Gxi.Attribute;
using Srm.Model.DataCode;

namespace Srm.Model.SchoolRoll
{
    /// <summary>
    /// Disciplinary record for one student. A record counts as cancelled only through
    /// CancellationDate and CancellationFileNo.
    /// </summary>
    [Serializable]
    [ClassComment("处分信息")]
    public class StudentPunish
    {
        #region Fields
        protected int _punishId;
        /// <summary>
        /// Non-nullable, so if it is never set it reads as DateTime.MinValue.
        /// </summary>
        protected DateTime _punishDate;
        protected string _punishReason;
        protected string _punishFileNo;
        /// <summary>
        /// Null when no cancellation date is recorded. It is independent of CancellationFileNo.
        /// </summary>
        protected DateTime? _cancellationDate;
        protected string _cancellationFileNo;
        /// <summary>
        /// PunishName reads CodeName from this reference, so leaving it null makes PunishName null
        /// as well.
        /// </summary>
        protected Punish _punish;
        /// <summary>
        /// Setting this does not add the record to any collection on Student.
        /// </summary>
        protected Student _student;
        #endregion
        /// <summary>
        /// Leaves the references and strings null, the id at 0 and the date at MinValue.
        /// </summary>
        public StudentPunish()
        { }
        #region Properties 
        /// <summary>
        /// 处分Id
        /// </summary>
        [PropertyComment("处分Id")]
        public virtual int PunishId
        {
            get { return _punishId; }
            set { _punishId = value; }
        }

        /// <summary>
        /// 处分日期
        /// </summary>
        [PropertyComment("处分日期")]
        public virtual DateTime PunishDate
        {
            get { return _punishDate; }
            set { _punishDate = value; }
        }

        /// <summary>
        /// 处分原因
        /// </summary>
        [PropertyComment("处分原因")]
        public virtual string PunishReason
        {
            get { return _punishReason; }
            set { _punishReason = value; }
        }

        /// <summary>
        /// 处分文号
        /// </summary>
        [PropertyComment("处分文号")]
        public virtual string PunishFileNo
        {
            get { return _punishFileNo; }
            set { _punishFileNo = value; }
        }

        /// <summary>
        /// 处分撤销日期
        /// </summary>
        [PropertyComment("处分撤销日期")]
        public virtual DateTime? CancellationDate
        {
            get { return _cancellationDate; }
            set { _cancellationDate = value; }
        }

        /// <summary>
        /// 处分撤销文号
        /// </summary>
        [PropertyComment("处分撤销文号")]
        public virtual string CancellationFileNo
        {
            get { return _cancellationFileNo; }
            set { _cancellationFileNo = value; }
        }

        /// <summary>
        /// 处分名称码
        /// </summary>
        [PropertyComment("处分名称码")]
        public virtual Punish Punish
        {
            get { return _punish; }
            set { _punish = value; }
        }

        /// <summary>
        /// 学生
        /// </summary>
        [PropertyComment("学生")]
        public virtual Student Student
        {
            get { return _student; }
            set { _student = value; }
        }

        /// <summary>
        /// 处分名称
        /// </summary>
        [PropertyComment("处分名称")]
        public virtual string PunishName
        {
            get 
            {
                // Without this check, reading PunishName on a record with no Punish would throw
                // NullReferenceException.
                if (this._punish != null)
                    return _punish.CodeName;
                // Returns null rather than an empty string, so display code must handle null.
                return null;
            }
        }
        #endregion
        
    }
}
