/*
 * Holds the record of a student moving out of a school: the sending school, the receiving school,
 * the reason and date, and the receiving side's transfer-in status. The cancel rules
 * (EnableCancel, EnableCancelAudit and Cancel) check the two out-of-system flags and
 * TransferInStatus before falling back to the base class rules. New records come from the static
 * factories. CreateTransferOut picks one by transfer type, and each factory fills in only the type
 * fields and flags, so callers set the school details and any out-of-system flag afterwards.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.AbnormalProcess
{
    /// <summary>
    /// A transfer out of a school. It also tracks the receiving school's transfer-in state so the
    /// two sides can be kept in step.
    /// </summary>
    [Serializable]
    public class TransferOut : AbnormalProcessBase
    {
        /// <summary>
        /// Set by the factories, and CreateTransferOut branches on the same values; changing it
        /// through the setter later does not change the out-of-system flags.
        /// </summary>
        protected TransferType _transferType;
        /// <summary>
        /// Left at 0 by every factory; nothing in this class reads it, so it is kept only for
        /// callers.
        /// </summary>
        protected int _transferInAbnormalId;
        /// <summary>
        /// Compared against TransferInStatus code values; 0 until set.
        /// </summary>
        protected byte _transferInStatus;

        /// <summary>
        /// These four describe the sending school; the In* group further down holds the same
        /// details for the receiving school.
        /// </summary>
        protected int _schoolId;
        protected string _schoolCode;
        protected string _schoolName;
        protected string _innerSchoolCode;

        protected string _outSchoolName;

        protected int _inSchoolId;
        protected string _inSchoolCode;
        protected string _inSchoolName;
        protected string _inInnerSchoolCode;

        protected string _outReason;
        protected string _outSchoolRemark;
        protected DateTime? _outDateTime;

        /// <summary>
        /// Both are false after any factory and change only through their setters. A true
        /// IsOutSystemTransferOut makes cancelling unconditional, and a true IsOutSystemTransferIn
        /// removes the receiving-school confirmation check.
        /// </summary>
        protected bool _isOutSystemTransferOut;
        protected bool _isOutSystemTransferIn;

        #region Constructor
        public TransferOut()
        {
        }

        #endregion

        #region Public properties

        public TransferType TransferType
        {
            set { _transferType = value; }
            get { return _transferType; }
        }

        public int TransferInAbnormalId
        {
            set { _transferInAbnormalId = value; }
            get { return _transferInAbnormalId; }
        }

        public byte TransferInStatus {
            set { _transferInStatus = value; }
            get { return _transferInStatus; }
        }


        public int SchoolId
        {
            set { _schoolId = value; }
            get { return _schoolId; }
        }

        public string SchoolCode
        {
            set { _schoolCode = value; }
            get { return _schoolCode; }
        }

        public string SchoolName
        {
            set { _schoolName = value; }
            get { return _schoolName; }
        }

        public string InnerSchoolCode
        {
            set { _innerSchoolCode = value; }
            get { return _innerSchoolCode; }
        }

        public string OutSchoolName
        {
            set { _outSchoolName = value; }
            get { return _outSchoolName; }
        }

        public int InSchoolId
        {
            set { _inSchoolId = value; }
            get { return _inSchoolId; }
        }

        public string InSchoolCode
        {
            set { _inSchoolCode = value; }
            get { return _inSchoolCode; }
        }

        public string InSchoolName
        {
            set { _inSchoolName = value; }
            get { return _inSchoolName; }
        }

        public string InInnerSchoolCode
        {
            set { _inInnerSchoolCode = value; }
            get { return _inInnerSchoolCode; }
        }

        public string OutReason
        {
            set { _outReason = value; }
            get { return _outReason; }
        }

        public string OutSchoolRemark
        {
            set { _outSchoolRemark = value; }
            get { return _outSchoolRemark; }
        }

        public DateTime? OutDateTime
        {
            set { _outDateTime = value; }
            get { return _outDateTime; }
        }


        public bool IsOutSystemTransferOut
        {
            set { _isOutSystemTransferOut = value; }
            get { return _isOutSystemTransferOut; }
        }

        public bool IsOutSystemTransferIn
        {
            set { _isOutSystemTransferIn = value; }
            get { return _isOutSystemTransferIn; }
        }

        /// <summary>
        /// A transfer leaving the system can always be cancelled. Otherwise, an in-system transfer
        /// can be cancelled only while the receiving school has not confirmed it. In every other
        /// case the base rule decides.
        /// </summary>
        public override bool EnableCancel
        {
            get
            {
                // For example, an out-of-system transfer returns true even when the base rule
                // would refuse, because neither TransferInStatus nor base.EnableCancel is
                // consulted.
                if (this.IsOutSystemTransferOut)
                    return true;

                // For example, for an in-system transfer whose status is the select-class code,
                // the status differs from the not-confirmed code, so the result is false. If
                // IsOutSystemTransferIn is true, the status is ignored and the base rule decides.
                if (!this.IsOutSystemTransferIn && this.TransferInStatus != Srm.Model.DTO.AbnormalProcess.TransferInStatus.SchoolNotConfirmStatus.StatusCode)
                    return false;

                return base.EnableCancel;
            }
        }

        /// <summary>
        /// Undoing the audit is blocked once the receiving side is selecting a class, awaiting
        /// confirmation, or has declined; otherwise the base rule applies.
        /// </summary>
        public override bool EnableCancelAudit
        {
            get
            {
                // Only a status outside those three codes reaches the base rule. A status stuck on
                // any of the three blocks undoing the audit, whatever the base state.
                if (this.TransferInStatus != Srm.Model.DTO.AbnormalProcess.TransferInStatus.SelectClassStatus.StatusCode && this.TransferInStatus != Srm.Model.DTO.AbnormalProcess.TransferInStatus.SchoolNotConfirmStatus.StatusCode && this.TransferInStatus != Srm.Model.DTO.AbnormalProcess.TransferInStatus.SchoolDisagreeStatus.StatusCode)
                    return base.EnableCancelAudit;
                return false;
            }
        }


        /// <summary>
        /// Follows the same rules as EnableCancel. An out-of-system transfer skips the base Cancel
        /// and is only marked cancelled here.
        /// </summary>
        public override bool Cancel()
        {
            // This branch writes Status directly and never calls base.Cancel, so any work the base
            // Cancel does is skipped for out-of-system transfers.
            if (this.IsOutSystemTransferOut)
            {
                this.Status = AbnormalProcessStatus.CancelStatus;
                return true;
            }

            // Returns false without changing state, so callers must check the result.
            if (!this.IsOutSystemTransferIn && this.TransferInStatus != Srm.Model.DTO.AbnormalProcess.TransferInStatus.SchoolNotConfirmStatus.StatusCode)
                return false;


            // Reached only for an out-of-system transfer in, or an in-system transfer not yet
            // confirmed by the receiving school; the base result is passed back unchanged.
            return base.Cancel();
        }

        #endregion




        #region Static Methods

        /// <summary>
        /// Maps each transfer type to its factory; any other value, including null, throws.
        /// </summary>
        public static TransferOut CreateTransferOut(TransferType transferType)
        {
            // Each branch maps one transfer type to one factory, so the order of the checks does
            // not affect the result. The fallback throws a plain System.Exception, so callers that
            // catch narrower exception types will not catch it.
            if (transferType == TransferType.TransferInRegion)
                return CreateTransferOutInRegion();
            else if (transferType == TransferType.TransferToOtherRegion)
                return CreateTransferOutToOtherRegion();
            else if (transferType == TransferType.TransferToOtherCity)
                return CreateTransferOutToOtherCity();
            else if (transferType == TransferType.TransferToOtherProvince)
                return CreateTransferOutToOtherProvince();
            else if (transferType == TransferType.OtherTransfer)
                return CreateTransferOutOther();
            else if (transferType == TransferType.OtherSystemTransfer)
                return CreateTransferOutOtherSystem();
            else
                throw new System.Exception("Not Exist TransferType!");
        }

        /// <summary>
        /// Every factory first initialises the base record, then sets the process type to
        /// TransferOut. It sets both out-of-system flags to false, even for OtherSystemTransfer.
        /// </summary>
        public static TransferOut CreateTransferOutInRegion()
        {
            // Apart from the fields set below and whatever InitNewAbnormalProcess fills in, every
            // field keeps its default: 0, null or false.
            TransferOut t = new TransferOut();
            t.InitNewAbnormalProcess();

            t._abnormalProcessType = AbnormalProcessType.TransferOut;
            // The stored transfer type always matches the factory that was called, which is the
            // type CreateTransferOut dispatched on.
            t._transferType = TransferType.TransferInRegion;

            // Set explicitly so the record begins as an in-system transfer. Under those rules
            // Cancel succeeds only while TransferInStatus equals the not-confirmed code, and a
            // fresh record has 0 there.
            t._isOutSystemTransferIn = false;
            t._isOutSystemTransferOut = false;


            return t;
        }

        public static TransferOut CreateTransferOutToOtherRegion()
        {
            TransferOut t = new TransferOut();
            t.InitNewAbnormalProcess();

            t._abnormalProcessType = AbnormalProcessType.TransferOut;
            // Same steps as the in-region factory; only the transfer type differs.
            t._transferType = TransferType.TransferToOtherRegion;

            t._isOutSystemTransferIn = false;
            t._isOutSystemTransferOut = false;

            return t;
        }

        public static TransferOut CreateTransferOutToOtherCity()
        {
            TransferOut t = new TransferOut();
            t.InitNewAbnormalProcess();

            t._abnormalProcessType = AbnormalProcessType.TransferOut;
            // Same steps again; a city-level transfer is treated the same as an in-region one by
            // the cancel rules until a caller changes the flags.
            t._transferType = TransferType.TransferToOtherCity;

            t._isOutSystemTransferIn = false;
            t._isOutSystemTransferOut = false;


            return t;
        }

        public static TransferOut CreateTransferOutToOtherProvince()
        {
            TransferOut t = new TransferOut();
            t.InitNewAbnormalProcess();

            t._abnormalProcessType = AbnormalProcessType.TransferOut;
            // Same steps; nothing here marks a province-level transfer as leaving the system.
            t._transferType = TransferType.TransferToOtherProvince;

            t._isOutSystemTransferIn = false;
            t._isOutSystemTransferOut = false;

            return t;
        }

        public static TransferOut CreateTransferOutOther()
        {
            TransferOut t = new TransferOut();
            t.InitNewAbnormalProcess();

            t._abnormalProcessType = AbnormalProcessType.TransferOut;
            // Same steps; the generic transfer type also starts with both flags false.
            t._transferType = TransferType.OtherTransfer;


            t._isOutSystemTransferIn = false;
            t._isOutSystemTransferOut = false;


            return t;
        }

        public static TransferOut CreateTransferOutOtherSystem()
        {
            TransferOut t = new TransferOut();
            t.InitNewAbnormalProcess();

            t._abnormalProcessType = AbnormalProcessType.TransferOut;
            // With both flags false, the cancel rules treat this record as in-system until a
            // caller sets IsOutSystemTransferOut or IsOutSystemTransferIn.
            t._transferType = TransferType.OtherSystemTransfer;


            t._isOutSystemTransferIn = false;
            t._isOutSystemTransferOut = false;


            return t;
        }

        #endregion
    }
}
