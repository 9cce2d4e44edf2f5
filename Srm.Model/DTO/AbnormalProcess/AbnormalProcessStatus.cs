/*
 * Represents the approval state of an abnormal process as a code and name pair, with four shared
 * instances for not approved, approved, rejected and cancelled. Equality, hashing and the == and
 * != operators all compare StatusCode alone. So an instance built with the public constructor and
 * given code 2 equals AgreeStatus, whatever its name.
 */
using System;

namespace Srm.Model.DTO.AbnormalProcess
{
    public class AbnormalProcessStatus
    {
        private byte _statusCode;//状态编码
        private string _statusName;//状态名称
        /// <summary>
        /// The public constructor leaves StatusCode at 0 and StatusName null, which matches none of
        /// the four shared states until a code is set.
        /// </summary>
        public AbnormalProcessStatus()
        { }
        private AbnormalProcessStatus(byte statusCode, string statusName)
        {
            _statusCode = statusCode;
            _statusName = statusName;
        }
        //定义转学状态
        private static readonly AbnormalProcessStatus _notAuditStatus = new AbnormalProcessStatus(1, "未审批");//未审批
        /// <summary>
        /// The shared instances use codes 1 to 4 in this order. Their properties have setters, so
        /// changing one through a static getter changes it for every caller.
        /// </summary>
        private static readonly AbnormalProcessStatus _agreeStatus = new AbnormalProcessStatus(2, "审批同意");//审批同意
        private static readonly AbnormalProcessStatus _disagreeStatus = new AbnormalProcessStatus(3, "审批不同意");//审批不同意
        private static readonly AbnormalProcessStatus _cancelStatus = new AbnormalProcessStatus(4, "撤销");//撤销

        #region virtual
        public virtual byte StatusCode { get => _statusCode; set => _statusCode = value; }
        public virtual string StatusName { get => _statusName; set => _statusName = value; }
        #endregion

        #region 重写Equals和GetHashCode方法
        //重写Equals方法，通过编码比较是否相等
        public override bool Equals(object obj)
        {
            if (obj is AbnormalProcessStatus)//如果obj可以转换为AbnormalProcessStatus类型
            {
                return StatusCode == ((AbnormalProcessStatus)obj).StatusCode;
            }
            else
                return false;
        }
        //重写GetHashCode方法，为此类生成Hash代码
        public override int GetHashCode()
        {
            // Hashes the code joined to a fixed suffix, so two instances that are equal by
            // StatusCode get the same hash; for code 3 the hashed string is "3TransferType".
            return (StatusCode + "TransferType").GetHashCode();
        }
        #endregion

        #region 重载==和!=两个相等比较运算符
        public static bool operator ==(AbnormalProcessStatus obj1, AbnormalProcessStatus obj2)
        {
            // Casting to object keeps this operator from calling itself. Two nulls are equal, a
            // null on the left equals only null, and otherwise Equals decides, returning false
            // when the right side is null.
            if ((object)obj1 == null)
                return (object)obj2 == null;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(AbnormalProcessStatus obj1, AbnormalProcessStatus obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion

        #region 定义属性
        /// <summary>
        ///  未审核
        /// </summary>
        public static AbnormalProcessStatus NotAuditStatus
        {
            get
            {
                return _notAuditStatus;
            }
        }
        /// <summary>
        ///  同意
        /// </summary>
        public static AbnormalProcessStatus AgreeStatus
        {
            get
            {
                return _agreeStatus;
            }
        }
        /// <summary>
        ///  拒绝
        /// </summary>
        public static AbnormalProcessStatus DisagreeStatus
        {
            get
            {
                return _disagreeStatus;
            }
        }
        /// <summary>
        ///  撤销
        /// </summary>
        public static AbnormalProcessStatus CancelStatus
        {
            get
            {
                return _cancelStatus;
            }
        }

        #endregion
    }
}
