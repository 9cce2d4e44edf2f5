/*
 * Holds the data shared by the derived status-change applications: the student, the original
 * class, grade and school, the applicant, the auditor and the status. It also holds the small
 * state machine that moves an application through auditing. FailToNextGrade's factory starts a new
 * application through InitNewAbnormalProcess, which stamps the apply time and sets the not-audited
 * state. From there Cancel moves it to cancelled and Audit to agreed or disagreed, both only while
 * it is not audited; CancelAudit returns an agreed or disagreed application to not audited, and
 * Discard cancels from any state. The virtual Enable flags are the guards these methods check.
 */
using System;
using Srm.Model.SchoolRoll;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.AbnormalProcess
{
    /// <summary>
    /// 异动基类
    /// </summary>
    [Serializable]
    public abstract class AbnormalProcessBase
    {
        #region 字段
        protected int _abnormalId;
        public int AbnormalId
        {
            get { return _abnormalId; }
            set { _abnormalId = value; }
        }

        protected Student _student;
        /// <summary>
        /// 学籍Id
        /// </summary>
        public string StudentId
        {
            // Returns null instead of throwing when no Student is attached.
            get
            {
                if (_student == null) { return null; }
                else return _student.StudentId;
            }
            // Creates a new Student when none is attached, so setting StudentId on an empty record
            // attaches a fresh Student carrying only that Id; with a Student present, its Id is
            // overwritten in place.
            set
            {
                if (_student == null) { _student = new Student(); }
                _student.StudentId = value;
            }
            
        }

        public Student Student
        {
            get { return _student; }
            set { _student = value; }
        }

        protected int _originClassId;
        /// <summary>
        /// 原班级Id
        /// </summary>
        public int OriginClassId
        {
            get { return _originClassId; }
            set { _originClassId = value; }
        }

        protected string _originClassName;
        /// <summary>
        /// 原班级
        /// </summary>
        public string OriginClassName
        {
            get { return _originClassName; }
            set { _originClassName = value; }
        }

        protected int _originGradeId;
        /// <summary>
        /// 原年级Id
        /// </summary>
        public int OriginGradeId
        {
            get { return _originGradeId; }
            set { _originGradeId = value; }
        }

        protected string _originGradeName;
        /// <summary>
        /// 原年级
        /// </summary>
        public string OriginGradeName
        {
            get { return _originGradeName; }
            set { _originGradeName = value; }
        }

        protected int _originSchoolId;
        /// <summary>
        /// 原学校Id
        /// </summary>
        public int OriginSchoolId
        {
            get { return _originSchoolId; }
            set { _originSchoolId = value; }
        }

        protected string _originSchoolName;
        /// <summary>
        /// 原学校
        /// </summary>
        public string OriginSchoolName
        {
            get { return _originSchoolName; }
            set { _originSchoolName = value; }
        }

        protected AbnormalProcessType _abnormalProcessType;
        /// <summary>
        /// 异动类型
        /// </summary>
        public AbnormalProcessType AbnormalProcessType
        {
            get { return _abnormalProcessType; }
            set { _abnormalProcessType = value; }
        }

        protected int _applyAccountId;
        /// <summary>
        /// 申请账号Id
        /// </summary>
        public int ApplyAccountId
        {
            get { return _applyAccountId; }
            set { _applyAccountId = value; }
        }

        protected string _applyUserName;
        /// <summary>
        /// 申请用户
        /// </summary>
        public string ApplyUserName
        {
            get { return _applyUserName; }
            set { _applyUserName = value; }
        }

        protected string _applyName;
        /// <summary>
        /// 申请人
        /// </summary>
        public string ApplyName
        {
            get { return _applyName; }
            set { _applyName = value; }
        }

        /// <summary>
        /// Nullable so an unaudited application has no auditor; Audit fills it.
        /// </summary>
        protected int? _auditAccountId;
        /// <summary>
        /// 审核人账号Id
        /// </summary>
        public int? AuditAccountId
        {
            get { return _auditAccountId; }
            set { _auditAccountId = value; }
        }

        protected string _auditUserName;
        /// <summary>
        /// 审核人用户
        /// </summary>
        public string AuditUserName
        {
            get { return _auditUserName; }
            set { _auditUserName = value; }
        }

        protected string _auditName;
        /// <summary>
        /// 审核人
        /// </summary>
        public string AuditName
        {
            get { return _auditName; }
            set { _auditName = value; }
        }

        protected int _auditOrgId;
        /// <summary>
        /// 审核机构Id
        /// </summary>
        public int AuditOrgId
        {
            get { return _auditOrgId; }
            set { _auditOrgId = value; }
        }

        protected string _auditOrgName;
        /// <summary>
        /// 审核机构名称
        /// </summary>
        public string AuditOrgName
        {
            get { return _auditOrgName; }
            set { _auditOrgName = value; }
        }

        protected DateTime _applyDateTime;
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime ApplyDateTime
        {
            get { return _applyDateTime; }
            set { _applyDateTime = value; }
        }

        protected string _auditRemark;
        /// <summary>
        /// 审核备注
        /// </summary>
        public string AuditRemark
        {
            get { return _auditRemark; }
            set { _auditRemark = value; }
        }

        /// <summary>
        /// Stays null until Audit stamps the current local time.
        /// </summary>
        protected DateTime? _auditDateTime;
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime? AuditDateTime
        {
            get { return _auditDateTime; }
            set { _auditDateTime = value; }
        }

        protected AbnormalProcessStatus _status;
        /// <summary>
        /// 状态
        /// </summary>
        public AbnormalProcessStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        protected int _schoolingGradeId;
        /// <summary>
        /// 学制Id
        /// </summary>
        public int SchoolingGradeId
        {
            get { return _schoolingGradeId; }
            set { _schoolingGradeId = value; }
        }

        protected string _schoolingGradeName;
        /// <summary>
        /// 学制
        /// </summary>
        public string SchoolingGradeName
        {
            get { return _schoolingGradeName; }
            set { _schoolingGradeName = value; }
        }
        #endregion 字段

        /// <summary>
        /// Cancelling is allowed only while Status is NotAuditStatus.
        /// </summary>
        public virtual bool EnableCancel
        {
            get { 
                if (this.Status == AbnormalProcessStatus.NotAuditStatus){
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Uses the same condition as EnableCancel, so an application can be cancelled or audited
        /// only before any audit decision.
        /// </summary>
        public virtual bool EnableAudit
        {
            get { 
                if (this.Status == AbnormalProcessStatus.NotAuditStatus)
                {
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// True only after an audit decision, so a cancelled or not-audited application cannot have
        /// its audit undone.
        /// </summary>
        public virtual bool EnableCancelAudit
        {
            get {
                if (this.Status == AbnormalProcessStatus.AgreeStatus ||
                     this.Status == AbnormalProcessStatus.DisagreeStatus)
                {
                    return true;
                }
                else 
                    return false;
                            
            }
        }

        /// <summary>
        /// Returns false and leaves Status unchanged when EnableCancel is false, for example on an
        /// already agreed application.
        /// </summary>
        public virtual bool Cancel()
        {
            if (this.EnableCancel)
            {
                this.Status = AbnormalProcessStatus.CancelStatus;
                return true;
            }
            return false;
        }

        /// <summary>
        /// When allowed, records the time, remark and auditor Id, then sets Agree or Disagree from
        /// the flag. The auditor's user name, name and organisation fields are not touched here. It
        /// returns false without changes once the application has left NotAuditStatus.
        /// </summary>
        public virtual bool Audit(int auditAccountId, bool agree, string auditRemark)
        {
            if (this.EnableAudit)
            {
                this.AuditDateTime = DateTime.Now;
                this.AuditRemark = auditRemark;
                this.AuditAccountId = auditAccountId;
                if (agree)
                {
                    this.Status = AbnormalProcessStatus.AgreeStatus;
                }
                else
                {
                    this.Status = AbnormalProcessStatus.DisagreeStatus;
                }                
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resets only Status; AuditDateTime, AuditRemark and AuditAccountId keep the values from
        /// the earlier Audit until the next Audit overwrites them.
        /// </summary>
        public virtual bool CancelAudit()
        {
            if (this.EnableCancelAudit)
            {
                this.Status = AbnormalProcessStatus.NotAuditStatus;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Skips the EnableCancel check, so it moves an application to CancelStatus from any state,
        /// including agreed or disagreed.
        /// </summary>
        public virtual void Discard()
        {
            this.Status = AbnormalProcessStatus.CancelStatus;
        }

        /// <summary>
        /// Writes the fields directly, using the current local time, and leaves every other field
        /// at its default; callers set the student, origin and applicant data afterwards.
        /// </summary>
        protected void InitNewAbnormalProcess()
        {
            this._applyDateTime = DateTime.Now;
            this._status = AbnormalProcessStatus.NotAuditStatus;
        }
    }
}
