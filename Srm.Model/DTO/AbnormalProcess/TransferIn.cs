/*
 * Models a student transfer-in request on top of AbnormalProcessBase. It keeps a school-side
 * status (InStatus) next to the base process Status and links to the matching TransferOut. New
 * objects come from CreateTransferIn or its six per-type factories, and each factory calls
 * InitNewAbnormalProcess and starts at SchoolNotConfirmStatus. Confirm records the receiving
 * school's decision and Audit records the approval. SelectClass is allowed only after both this
 * process and its TransferOut are approved. Confirm, Audit, CancelAudit and SelectClass first
 * check an Enable* property and return false instead of throwing when the state forbids the step,
 * while Cancel and Discard apply their own conditions.
 */
using System;

using Srm.Model;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.AbnormalProcess
{
    /// <summary>
    /// 转入申请的处理业务。
    /// 
    /// 该类职责：
    /// 1、维护转入申请的处理业务状态；
    /// 2、处理异动处理抽象类的抽象方法。
    /// </summary>
    [Serializable]
    public class TransferIn : AbnormalProcessBase
    {
        /// <summary>
        /// 转入类型
        /// </summary>
        protected TransferType _transferType;

        /// <summary>
        /// 转出
        /// </summary>
        protected TransferOut _transferOut;

        #region 转入学校信息

        /// <summary>
        /// 转入学校Id号
        /// </summary>
        protected int _schoolId;
        /// <summary>
        /// 转入学校代码
        /// </summary>
        protected string _schoolCode;
        /// <summary>
        /// 转入学校名称
        /// </summary>
        protected string _schoolName;
        /// <summary>
        /// 转入学校的校代码
        /// </summary>
        protected string _innerSchoolCode;
        /// <summary>
        /// 转入学校的校名称
        /// </summary>
        protected string _inSchoolName;

        #endregion

        #region 转入班级信息

        /// <summary>
        /// 转入班级Id
        /// </summary>
        protected int? _classId;
        /// <summary>
        /// 转入班级Code
        /// </summary>
        protected string _classCode;
        /// <summary>
        /// 转入班级名称
        /// </summary>
        protected string _className;

        #endregion

        /// <summary>
        /// 转入原因
        /// </summary>
        protected string _inReason;
        /// <summary>
        /// 转入学校处理备注
        /// </summary>
        protected string _inSchoolRemark;
        /// <summary>
        /// 转入日期时间
        /// </summary>
        protected DateTime? _inDateTime;
        /// <summary>
        /// 转入学校确认状态
        /// </summary>
        protected TransferInStatus _inStatus;

        /// <summary>
        /// 是否外系统转入申请
        /// </summary>
        protected bool _isOutSystemTransferIn;

        /// <summary>
        /// 构造函数。
        /// 
        /// 这个类只能通过CreateXXX成员方法创建1个具体实例。
        /// </summary>
        public TransferIn()
        {
        }

        /// <summary>
        /// 转入类型
        /// </summary>
        public TransferType TransferType
        {
            get { return _transferType; }
            // TransferType is fixed by the factory that built the object; assigning it later does
            // not change IsOutSystemTransferIn, which the factories set as a separate field.
            set { _transferType = value; }
        }

        /// <summary>
        /// 转出
        /// </summary>
        public TransferOut TransferOut
        {
            // May return null; TransferOutAbnormalId, EnableCancel, Cancel and EnableSelectClass
            // all read through this reference, so those rules need it assigned whenever their
            // conditions reach it.
            get { return _transferOut; }
            set { _transferOut = value; }
        }

        /// <summary>
        /// 转出异动编号
        /// </summary>
        public int TransferOutAbnormalId
        {
            get
            {
                // With no linked TransferOut the getter reports -1 instead of throwing, so -1 is
                // the value that means no TransferOut is linked.
                if (_transferOut == null)
                {
                    return -1;
                }
                return _transferOut.AbnormalId;
            }
            set
            {
                // 当_transferOut为空时，创建_transferOut对象
                if (_transferOut == null)
                {
                    // Assigning an id when no TransferOut exists creates an empty one, so after
                    // this setter runs TransferOut is never null; its other members keep whatever
                    // the TransferOut constructor gives them.
                    _transferOut = new TransferOut();
                }
                _transferOut.AbnormalId = value;
            }
        }

        #region 转入学校信息

        /// <summary>
        /// 转入学校Id号
        /// </summary>
        public int SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }
        /// <summary>
        /// 转入学校代码
        /// </summary>
        public string SchoolCode
        {
            get { return _schoolCode; }
            set { _schoolCode = value; }
        }
        /// <summary>
        /// 转入学校名称
        /// </summary>
        public string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }
        /// <summary>
        /// 转入学校的校代码
        /// </summary>
        public string InnerSchoolCode
        {
            get { return _innerSchoolCode; }
            set { _innerSchoolCode = value; }
        }
        /// <summary>
        /// 转入学校的校名称
        /// </summary>
        public string InSchoolName
        {
            get { return _inSchoolName; }
            set { _inSchoolName = value; }
        }

        #endregion

        #region 转入班级信息

        /// <summary>
        /// 转入班级Id
        /// </summary>
        public virtual int? ClassId
        {
            // SelectClass and EnableSelectClass work on the backing field _classId directly, so an
            // override of this virtual property is not consulted by either of them.
            get { return _classId; }
            set { _classId = value; }
        }

        /// <summary>
        /// 转入班级Code
        /// </summary>
        public string ClassCode
        {
            get { return _classCode; }
            set { _classCode = value; }
        }

        /// <summary>
        /// 转入班级名称
        /// </summary>
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        #endregion

        /// <summary>
        /// 转入原因
        /// </summary>
        public string InReason
        {
            get { return _inReason; }
            set { _inReason = value; }
        }
        /// <summary>
        /// 转入学校处理备注
        /// </summary>
        public string InSchoolRemark
        {
            get { return _inSchoolRemark; }
            set { _inSchoolRemark = value; }
        }
        /// <summary>
        /// 转入日期时间
        /// </summary>
        public DateTime? InDateTime
        {
            // Stays null until SelectClass fills it with the local DateTime.Now, unless a caller
            // assigns it directly.
            get { return _inDateTime; }
            set { _inDateTime = value; }
        }
        /// <summary>
        /// 转入学校确认状态
        /// </summary>
        public TransferInStatus InStatus
        {
            // InStatus is separate from the base Status: Confirm and SelectClass change only
            // InStatus, while every successful Cancel branch sets both to their cancel values.
            get { return _inStatus; }
            set { _inStatus = value; }
        }

        /// <summary>
        /// 是否外系统转入申请
        /// </summary>
        public bool IsOutSystemTransferIn
        {
            // Among the factories only CreateTransferInOtherSystem sets this true, and when true
            // it overrides every InStatus check in both EnableCancel and Cancel.
            get { return _isOutSystemTransferIn; }
            set { _isOutSystemTransferIn = value; }
        }

        #region 业务规则

        /// <summary>
        /// 是否可撤销状态。
        /// 
        /// 业务规则：
        /// 外系统转入时，该异动处理状态可撤销；
        /// 学校确认同意状态情况下，若是外系统转出，也可撤销掉；
        /// 学校未确认时，按基类规则判断。其它的不能撤销。
        /// </summary>
        public override bool EnableCancel
        {
            get
            {
                // Checked first, so an out-of-system transfer-in is reported cancellable in every
                // InStatus, including CancelStatus itself.
                if (IsOutSystemTransferIn)
                {
                    return true;
                }
                else if (InStatus == TransferInStatus.SchoolAgreeStatus && this.TransferOut.IsOutSystemTransferOut)
                {
                    // Example: InStatus SchoolAgreeStatus with TransferOut.IsOutSystemTransferOut
                    // true gives true; this branch dereferences TransferOut, so it must be set
                    // whenever InStatus is SchoolAgreeStatus.
                    return true;
                }
                else if (InStatus == TransferInStatus.SchoolNotConfirmStatus)
                {
                    // Only the not-yet-confirmed state defers to the base rule.
                    return base.EnableCancel;
                }

                // Reached for SchoolAgreeStatus with an in-system TransferOut and for the
                // disagree, audit, class-selected and cancelled states.
                return false;
            }
        }

        /// <summary>
        /// 能否转入学校确认。
        /// 
        /// 业务规则：
        /// 学校未确认时，该异动处理状态可确认。
        /// </summary>
        public bool EnableConfirm
        {
            get
            {
                // Confirmation is one-shot: Confirm moves InStatus away from
                // SchoolNotConfirmStatus, so a second Confirm call returns false.
                if (InStatus == TransferInStatus.SchoolNotConfirmStatus)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 能否撤销审批。
        /// 
        /// 业务规则：
        /// 学校审批后，该异动处理状态可撤销。
        /// </summary>
        public override bool EnableCancelAudit
        {
            get
            {
                // Only the two audit outcomes can be undone, and even then the base rule has the
                // final say; every other InStatus returns false regardless of the base.
                if (InStatus == TransferInStatus.AuditAgreeStatus || InStatus == TransferInStatus.AuditDisagreeStatus)
                {
                    return base.EnableCancelAudit;
                }

                return false;
            }
        }

        /// <summary>
        /// 能否选班。
        /// 
        /// 学校转入审批同意后，可选班操作
        /// </summary>
        public bool EnableSelectClass
        {
            get
            { 
                // 转入和转出审批状态都为同意，且未选班
                if (Status == AbnormalProcessStatus.AgreeStatus
                    && this.TransferOut.Status == AbnormalProcessStatus.AgreeStatus
                    && InStatus == TransferInStatus.AuditAgreeStatus
                    && !_classId.HasValue)
                {
                    // Example: base Status and TransferOut.Status both AgreeStatus, InStatus
                    // AuditAgreeStatus and no class gives true. After SelectClass sets _classId
                    // and SelectClassStatus this turns false, so a class can be chosen only once.
                    // TransferOut is read only after the base Status check passes.
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region 业务方法

        /// <summary>
        /// 撤销。
        /// 
        /// 处理逻辑：
        /// 1、调用业务规则的撤销状态；
        /// 2、撤销成功后，进行修改当前对象属性操作。
        /// </summary>
        /// <returns>bool类型值，true，成功；false，失败</returns>
        public override bool Cancel()
        {
            // 外系统转入，可撤销掉
            if (IsOutSystemTransferIn)
            {
                // Cancel repeats its own conditions instead of reading EnableCancel; each
                // successful branch sets InStatus and the base Status to their cancel values
                // together so the two stay in step.
                InStatus = TransferInStatus.CancelStatus;
                base.Status = AbnormalProcessStatus.CancelStatus;
                return true;
            }
            // 学校确认同意且外系统转出的情况下，需要撤销掉
            else if (InStatus == TransferInStatus.SchoolAgreeStatus && this.TransferOut.IsOutSystemTransferOut)
            {
                InStatus = TransferInStatus.CancelStatus;
                base.Status = AbnormalProcessStatus.CancelStatus;
                return true;
            }
            // 申请中的情况下，撤销状态
            else if (InStatus == TransferInStatus.SchoolNotConfirmStatus && Status == AbnormalProcessStatus.NotAuditStatus)
            {
                // Unlike EnableCancel, this branch tests the base Status for NotAuditStatus
                // directly instead of deferring to base.EnableCancel.
                InStatus = TransferInStatus.CancelStatus;
                base.Status = AbnormalProcessStatus.CancelStatus;
                return true;
            }

            // Any other combination leaves both statuses unchanged.
            return false;
        }

        /// <summary>
        /// 确认。
        /// </summary>
        /// <param name="confirmAccountId">确认账号</param>
        /// <param name="agree">是否同意</param>
        /// <param name="inSchoolRemark">备注</param>
        /// <returns>bool类型值，true，成功；false，失败</returns>
        public bool Confirm(int confirmAccountId, bool agree, string inSchoolRemark)
        {
            if (EnableConfirm)
            {
                ApplyAccountId = confirmAccountId;
                InSchoolRemark = inSchoolRemark;

                // Only InStatus records the school's decision; the base Status is not touched by
                // confirmation.
                if (agree)
                {
                    InStatus = TransferInStatus.SchoolAgreeStatus;
                }
                else
                {
                    InStatus = TransferInStatus.SchoolDisagreeStatus;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// 审批。
        /// 
        /// 处理逻辑：
        /// 1、调用基类中的审批逻辑方法；
        /// 2、审批成功之后，调用修改属性操作。
        /// </summary>
        /// <param name="auditAccountId">审批账号</param>
        /// <param name="agree">是否同意</param>
        /// <param name="auditRemark">备注</param>
        /// <returns>bool类型值，true，成功；false，失败</returns>
        public override bool Audit(int auditAccountId, bool agree, string auditRemark)
        {
            // 可以调用审批操作
            if (EnableAudit)
            {
                // 调用审批逻辑并操作成功
                if (base.Audit(auditAccountId, agree, auditRemark))
                {
                    // 同意
                    if (agree)
                    {
                        // InStatus mirrors the audit result only after base.Audit succeeds; if it
                        // returns false InStatus is left as it was.
                        InStatus = TransferInStatus.AuditAgreeStatus;
                    }
                    // 不同意
                    else
                    {
                        InStatus = TransferInStatus.AuditDisagreeStatus;
                    }
                    return true;
                }
            }

            // Reached when EnableAudit is false or base.Audit reports failure.
            return false;
        }

        /// <summary>
        /// 撤销审批。
        /// </summary>
        /// <returns>bool类型值，true，成功；false，失败</returns>
        public override bool CancelAudit()
        {
            if (EnableCancelAudit)
            {
                if (base.CancelAudit())
                {
                    // After the base audit is undone, InStatus returns to SchoolAgreeStatus
                    // whatever the audit outcome was, e.g. AuditDisagreeStatus also becomes
                    // SchoolAgreeStatus, which reopens the EnableCancel branch that depends on the
                    // TransferOut.
                    InStatus = TransferInStatus.SchoolAgreeStatus;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 转入无效。
        /// 
        /// 修改转入状态为撤销状态。
        /// </summary>
        public override void Discard()
        {
            // InStatus is set before base.Discard runs and without any Enable* check in this
            // class, so the transfer-in status becomes CancelStatus from any state.
            InStatus = TransferInStatus.CancelStatus;
            base.Discard();
        }

        /// <summary>
        /// 选班。
        /// </summary>
        /// <param name="classId">班级Id</param>
        /// <returns>bool类型，true，正确；false，错误</returns>
        public bool SelectClass(int classId)
        {
            if (EnableSelectClass)
            {
                _classId = classId;

                // 操作日期时间为当天
                _inDateTime = DateTime.Now;
                // From SelectClassStatus, EnableCancelAudit is false and EnableCancel is false
                // unless the request came from an outside system; only Cancel's out-system branch
                // and Discard move InStatus on from here.
                InStatus = TransferInStatus.SelectClassStatus;

                return true;
            }

            return false;
        }

        #endregion

        #region 静态方法

        /// <summary>
        /// 创建转入类对象。
        /// 
        /// 创建方式：工厂方法模式。
        /// </summary>
        /// <param name="transferType">转入类型</param>
        /// <returns>创建的转入异动处理类对象</returns>
        public static TransferIn CreateTransferIn(TransferType transferType)
        {
            // Dispatches on the six known TransferType values; the factories differ only in the
            // transfer type they store and, for OtherSystemTransfer, in the out-system flag.
            if (transferType == TransferType.TransferInRegion)
            {
                return CreateTransferInInRegion();
            }
            else if (transferType == TransferType.TransferToOtherRegion)
            {
                return CreateTransferInToOtherRegion();
            }
            else if (transferType == TransferType.TransferToOtherCity)
            {
                return CreateTransferInToOtherCity();
            }
            else if (transferType == TransferType.TransferToOtherProvince)
            {
                return CreateTransferInToOtherProvince();
            }
            else if (transferType == TransferType.OtherTransfer)
            {
                return CreateTransferInOther();
            }
            else if (transferType == TransferType.OtherSystemTransfer)
            {
                return CreateTransferInOtherSystem();
            }
            // Any other TransferType value throws a plain Exception instead of returning null.
            throw new Exception("Not Exist TransferType!");
        }

        /// <summary>
        /// 创建辖区内转入对象。
        /// 
        /// 设置属性：
        /// AbnormalType = AbnormalProcessType.TransferIn;
        /// TransferType = TransferType.TransferInRegion;
        /// </summary>
        /// <returns>创建的辖区内转入对象</returns>
        public static TransferIn CreateTransferInInRegion()
        {
            // Every factory follows the same order: construct, call InitNewAbnormalProcess, then
            // assign the process type, transfer type, starting InStatus and out-system flag
            // directly to the fields.
            TransferIn obj = new TransferIn();
            obj.InitNewAbnormalProcess();
            // 异动处理类型设置
            obj._abnormalProcessType = AbnormalProcessType.TransferIn;
            // 转入类型设置
            obj._transferType = TransferType.TransferInRegion;
            // 学校确认状态设置
            obj._inStatus = TransferInStatus.SchoolNotConfirmStatus;
            // 不是外系统转入
            obj._isOutSystemTransferIn = false;
            return obj;
        }

        /// <summary>
        /// 创建跨地市转入对象。
        /// 
        /// 设置属性：
        /// TransferType = TransferType.TransferToOtherRegion;
        /// </summary>
        /// <returns>创建的跨地市转入对象</returns>
        public static TransferIn CreateTransferInToOtherRegion()
        {
            TransferIn obj = new TransferIn();
            obj.InitNewAbnormalProcess();
            obj._abnormalProcessType = AbnormalProcessType.TransferIn;
            obj._transferType = TransferType.TransferToOtherRegion;
            obj._inStatus = TransferInStatus.SchoolNotConfirmStatus;
            // For in-system requests, cancelling depends on InStatus and, once the school has
            // agreed, on the linked TransferOut.
            obj._isOutSystemTransferIn = false;
            return obj;
        }

        /// <summary>
        /// 创建跨市转入对象。
        /// 
        /// 设置属性：
        /// TransferType = TransferType.TransferToOtherCity
        /// </summary>
        /// <returns>创建的跨市转入对象</returns>
        public static TransferIn CreateTransferInToOtherCity()
        {
            TransferIn obj = new TransferIn();
            obj.InitNewAbnormalProcess();
            obj._abnormalProcessType = AbnormalProcessType.TransferIn;
            obj._transferType = TransferType.TransferToOtherCity;
            obj._inStatus = TransferInStatus.SchoolNotConfirmStatus;
            obj._isOutSystemTransferIn = false;
            return obj;
        }

        /// <summary>
        /// 创建跨省转入对象。
        /// 
        /// 设置属性：
        /// TransferType = TransferType.TransferToOtherProvince
        /// </summary>
        /// <returns>创建的跨省转入对象</returns>
        public static TransferIn CreateTransferInToOtherProvince()
        {
            TransferIn obj = new TransferIn();
            obj.InitNewAbnormalProcess();
            obj._abnormalProcessType = AbnormalProcessType.TransferIn;
            obj._transferType = TransferType.TransferToOtherProvince;
            obj._inStatus = TransferInStatus.SchoolNotConfirmStatus;
            obj._isOutSystemTransferIn = false;
            return obj;
        }

        /// <summary>
        /// 创建其它转入对象。
        /// </summary>
        /// <returns>创建的其它转入对象</returns>
        public static TransferIn CreateTransferInOther()
        {
            TransferIn obj = new TransferIn();
            obj.InitNewAbnormalProcess();
            obj._abnormalProcessType = AbnormalProcessType.TransferIn;
            obj._transferType = TransferType.OtherTransfer;
            obj._inStatus = TransferInStatus.SchoolNotConfirmStatus;
            obj._isOutSystemTransferIn = false;
            return obj;
        }

        /// <summary>
        /// 创建外系统的转入对象。
        /// 
        /// 设置属性：
        /// TransferType = TransferType.OtherSystemTransfer
        /// </summary>
        /// <returns>创建的外系统转入对象</returns>
        public static TransferIn CreateTransferInOtherSystem()
        {
            TransferIn obj = new TransferIn();
            obj.InitNewAbnormalProcess();
            obj._abnormalProcessType = AbnormalProcessType.TransferIn;
            obj._transferType = TransferType.OtherSystemTransfer;
            obj._inStatus = TransferInStatus.SchoolNotConfirmStatus;
            // The only factory that sets this flag, so Cancel on the resulting object succeeds in
            // any InStatus.
            obj._isOutSystemTransferIn = true;
            return obj;
        }

        #endregion

    }
}
