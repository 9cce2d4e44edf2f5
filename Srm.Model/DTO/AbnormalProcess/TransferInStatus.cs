/*
 * Typed-enum class for the school-side state of a transfer-in: seven shared static instances, each
 * a byte code plus a display name, exposed through read-only static properties. Equality, hashing
 * and the == and != operators compare StatusCode only. As a result, an instance built with the
 * public constructor and setters equals the shared instance that has the same code.
 */
using System;

namespace Srm.Model.DTO.AbnormalProcess
{
    /// <summary>
    /// 转入状态名称枚举。
    /// </summary>
    public class TransferInStatus
    {

        private byte _statusCode;
        private string _statusName;

        /// <summary>
        /// 类默认构造函数。
        /// </summary>
        public TransferInStatus()
        {
        }

        /// <summary>
        /// 类构造函数。
        /// </summary>
        /// <param name="statusCode">编号</param>
        /// <param name="statusName">名称</param>
        private TransferInStatus(byte statusCode, string statusName)
        {
            // Private, so it is used only by the static fields below; other code can create new
            // instances only through the parameterless constructor and the setters.
            _statusCode = statusCode;
            _statusName = statusName;
        }

        /// <summary>
        /// 状态编号
        /// </summary>
        public virtual byte StatusCode
        {
            get { return _statusCode; }
            // The setter changes an instance in place; setting StatusCode on a value obtained from
            // a static property changes that shared status for every holder and for every equality
            // test against it.
            set { _statusCode = value; }
        }

        /// <summary>
        /// 状态名称
        /// </summary>
        public virtual string StatusName
        {
            get { return _statusName; }
            set { _statusName = value; }
        }

        /// <summary>
        /// 基类 equals事件。
        /// </summary>
        /// <param name="obj">修改类型对象</param>
        /// <returns>bool类型，true，相等；false，不相等</returns>
        public override bool Equals(object obj)
        {
            // The is test also accepts subclasses, since the class is not sealed; StatusName plays
            // no part, so two objects with code 2 and different names are equal.
            if (obj is TransferInStatus)
            {
                return this.StatusCode == ((TransferInStatus)obj).StatusCode;
            }

            return false;
        }

        /// <summary>
        /// 重写基类 GetHashCode()方法。
        /// </summary>
        /// <returns>返回其哈希码</returns>
        public override int GetHashCode()
        {
            // 使得类的相同标识值得到相同的哈希值
            return (this.StatusCode + "TransferInStatus").GetHashCode();
        }

        #region 重载操作符
        /// <summary>
        /// 重载操作符 ==
        /// </summary>
        public static bool operator ==(TransferInStatus obj1, TransferInStatus obj2)
        {
            // Both sides are cast to object so the null tests compare references instead of
            // calling this operator again: null == null is true, null == non-null is false, and a
            // non-null left side delegates to Equals, which returns false for a null right side.
            if ((object)obj1 == null)
            {
                return (object)obj2 == null;
            }
            //调用基类中的基于标识的Equals方法
            return obj1.Equals(obj2);
        }

        /// <summary>
        /// 重载操作符 !=
        /// </summary>
        public static bool operator !=(TransferInStatus obj1, TransferInStatus obj2)
        {
            // Defined as the negation of == so both operators follow the same null and code rules.
            return !(obj1 == obj2);
        }
        #endregion

        /// <summary>
        /// 学校未确认状态
        /// </summary>
        public static TransferInStatus SchoolNotConfirmStatus
        {
            // Each static property returns the same instance on every call, so two reads of one
            // status are also reference-equal.
            get { return _schoolNotConfirmStatus; }
        }

        /// <summary>
        /// 学校确认同意状态
        /// </summary>
        public static TransferInStatus SchoolAgreeStatus
        {
            get { return _schoolAgreeStatus; }
        }

        /// <summary>
        /// 学校确认不同意状态
        /// </summary>
        public static TransferInStatus SchoolDisagreeStatus
        {
            get { return _schoolDisagreeStatus; }
        }
        /// <summary>
        /// 审批同意状态
        /// </summary>
        public static TransferInStatus AuditAgreeStatus
        {
            get { return _auditAgreeStatus; }
        }

        /// <summary>
        /// 审批不同意状态
        /// </summary>
        public static TransferInStatus AuditDisagreeStatus
        {
            get { return _auditDisagreeStatus; }
        }
        /// <summary>
        /// 选班状态
        /// </summary>
        public static TransferInStatus SelectClassStatus
        {
            get { return _selectClassStatus; }
        }

        /// <summary>
        /// 撤销状态
        /// </summary>
        public static TransferInStatus CancelStatus
        {
            get { return _cancelStatus; }
        }

        /// <summary>
        /// 学校未确认状态
        /// </summary>
        private static readonly TransferInStatus _schoolNotConfirmStatus = new TransferInStatus(1, "学校未确认");
        /// <summary>
        /// 学校确认同意状态
        /// </summary>
        private static readonly TransferInStatus _schoolAgreeStatus = new TransferInStatus(2, "学校确认同意");
        /// <summary>
        /// 学校确认不同意状态
        /// </summary>
        private static readonly TransferInStatus _schoolDisagreeStatus = new TransferInStatus(3, "学校确认不同意");
        /// <summary>
        /// 审批同意状态
        /// </summary>
        private static readonly TransferInStatus _auditAgreeStatus = new TransferInStatus(4, "审批同意");
        /// <summary>
        /// 审批不同意状态
        /// </summary>
        private static readonly TransferInStatus _auditDisagreeStatus = new TransferInStatus(5, "审批不同意");
        /// <summary>
        /// 选班状态
        /// </summary>
        private static readonly TransferInStatus _selectClassStatus = new TransferInStatus(6, "已选班");
        /// <summary>
        /// 撤销状态
        /// </summary>
        private static readonly TransferInStatus _cancelStatus = new TransferInStatus(7, "撤销");
    }
}
