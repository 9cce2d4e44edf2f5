/*
 * Models one suspension of study as a small state machine over DiscontinueStatus, the field that
 * every operation checks first. Audit moves a NotAudit record to Discontinue or Disagree and then
 * passes on to the base audit. Cancel and ContinueStudying both require Discontinue, so whichever
 * runs first closes the other path, and neither can run twice. ContinueStudying fills the
 * continuation time, grade id and class id and leaves the matching name fields as they are.
 * CompareTo orders records by time and then by status.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.AbnormalProcess
{
    [Serializable]
    public class DiscontinueStudying : AbnormalProcessBase,IComparable
    {
        protected int? _continueSchoolingGradeId;  //继续学习的学制年级ID
        protected string _continueSchoolingGradeName;//继续学习的学制年级名
        protected int? _continueClassId;//继续学习的班级ID
        protected string _continueClassName;//继续学习的班级名称
        protected int _schoolId;//学校ID
        protected DateTime _discontinueTime;//休学时间
        protected DateTime? _continueTime;//继续学习时间
        protected DiscontinueTrace _discontinueTrace;//休学后去向
        protected DiscontinueType _discontinueType;//休学类型
        protected string _discontinueReason;//休学原因
        protected string _discontinueRemark;//休学备注
        protected DiscontinueStatus _discontinueStatus;//状态


        public DiscontinueStudying()
        {
        }

        public int? ContinueSchoolingGradeId
        {
            get { return _continueSchoolingGradeId; }
            set { _continueSchoolingGradeId = value; }
        }

        public string ContinueSchoolingGradeName
        {
            get { return _continueSchoolingGradeName; }
            set { _continueSchoolingGradeName = value; }
        }

        public virtual int? ContinueClassId
        {
            get { return _continueClassId; }
            set { _continueClassId = value; }
        }

        public string ContinueClassName
        {
            get { return _continueClassName; }
            set { _continueClassName = value; }
        }

        public int SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }

        public DateTime DiscontinueTime
        {
            get { return _discontinueTime; }
            set { _discontinueTime = value; }
        }

        public DateTime? ContinueTime
        {
            get { return _continueTime; }
            set { _continueTime = value; }
        }

        public DiscontinueTrace DiscontinueTrace
        {
            get { return _discontinueTrace; }
            set { _discontinueTrace = value; }
        }

        public DiscontinueType DiscontinueType
        {
            get { return _discontinueType; }
            set { _discontinueType = value; }
        }

        public string DiscontinueReason
        {
            get { return _discontinueReason; }
            set { _discontinueReason = value; }
        }

        public string DiscontinueRemark
        {
            get { return _discontinueRemark; }
            set { _discontinueRemark = value; }
        }

        public DiscontinueStatus DiscontinueStatus
        {
            get { return _discontinueStatus; }
            set { _discontinueStatus = value; }
        }

        /// <summary>
        /// Only a record still in NotAudit is audited: agreeing sets Discontinue and refusing sets
        /// Disagree. The local status changes before the base Audit runs, so it stays changed
        /// whatever the base call returns. Any other status returns false without calling the base,
        /// so a second Audit is refused.
        /// </summary>
        public override bool Audit(int auditAccountId, bool agree, string auditRemark)
        {
            if (this.DiscontinueStatus == DiscontinueStatus.NotAudit)
            {
                if (agree)
                    _discontinueStatus = DiscontinueStatus.Discontinue;
                else
                    _discontinueStatus = DiscontinueStatus.Disagree;

                return base.Audit(auditAccountId, agree, auditRemark);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True only while the record is in Discontinue; every other status reports false.
        /// </summary>
        public override bool EnableCancel
        {
            get 
            {
                if (this.DiscontinueStatus == DiscontinueStatus.Discontinue)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Sets both the shared AbnormalProcessStatus, to CancelStatus, and the local
        /// DiscontinueStatus, to Cancel. Afterwards EnableCancel and EnableContinueStudying are
        /// both false, so a second Cancel returns false and changes nothing.
        /// </summary>
        public override bool Cancel()
        {
            if (EnableCancel)
            {
                this.Status = AbnormalProcessStatus.CancelStatus;
                this._discontinueStatus = DiscontinueStatus.Cancel;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as EnableCancel: a suspended record can be either cancelled or continued, and
        /// after either step both flags read false.
        /// </summary>
        public bool EnableContinueStudying
        {
            get
            {
                if (this.DiscontinueStatus == DiscontinueStatus.Discontinue)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Stamps the continuation with the local clock time and the given grade and class ids,
        /// then moves to Continue. Unlike Cancel, it leaves the base Status unchanged. If the state
        /// check fails, no field is written.
        /// </summary>
        public bool ContinueStudying(int continueSchoolingGradeId,int continueClassId)
        {
            if (EnableContinueStudying)
            {
                this._continueTime = DateTime.Now;
                this._continueSchoolingGradeId = continueSchoolingGradeId;
                this._continueClassId = continueClassId;
                this._discontinueStatus = DiscontinueStatus.Continue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sorts newest DiscontinueTime first. On equal times Discontinue comes first, then
        /// Continue, then the other statuses, and Cancel last; equal statuses compare equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Any other argument, including null, fails this type test and reaches the throw
            // below, so a list that mixes in other types cannot be sorted with this comparison.
            if (obj is DiscontinueStudying)
            {
                DiscontinueStudying ds = obj as DiscontinueStudying;

                // Example: two records with the same time, this one Continue and the other
                // NotAudit, take the Continue branch and end in its last else. The result is -1,
                // so the Continue record sorts first.
                if (this.DiscontinueTime.CompareTo(ds.DiscontinueTime) == 0)
                {
                    if (this.DiscontinueStatus == DiscontinueStatus.Discontinue)
                    {
                        return ds.DiscontinueStatus == DiscontinueStatus.Discontinue ? 0 : -1;
                    }
                    else if (this.DiscontinueStatus == DiscontinueStatus.Cancel)
                    {
                        return ds.DiscontinueStatus == DiscontinueStatus.Cancel ? 0 : 1;
                    }
                    else if (this.DiscontinueStatus == DiscontinueStatus.Continue)
                    {
                        if (ds.DiscontinueStatus == DiscontinueStatus.Discontinue)
                        {
                            return 1;
                        }
                        else if (ds.DiscontinueStatus == DiscontinueStatus.Cancel)
                        {
                            return -1;
                        }
                        else if (ds.DiscontinueStatus == DiscontinueStatus.Continue)
                        {
                            return 0;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else if (ds.DiscontinueStatus == DiscontinueStatus.Discontinue || ds.DiscontinueStatus == DiscontinueStatus.Continue)
                    {
                        return 1;
                    }
                    else
                    {
                        return ds.DiscontinueStatus == DiscontinueStatus.Cancel ? -1 : 0;
                    }
                }
                else
                {
                    // The operands are swapped, so a later DiscontinueTime gives a negative result
                    // and sorts first. This reverses the ascending order DateTime would give.
                    return ds.DiscontinueTime.CompareTo(this.DiscontinueTime);
                }
                
            }
            else
            {
                throw new Exception("Obj isn`t DiscontinueStudying!");
            }
        }
    }
}
