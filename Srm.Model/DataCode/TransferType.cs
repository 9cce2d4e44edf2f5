/*
 * Typed code for transfer kinds: six shared static instances with codes 1 to 6, each with a
 * display name, plus constructors for building others. Equality depends on TransferCode only,
 * through Equals, GetHashCode and the overloaded == and != operators. So an instance built
 * elsewhere with code 3 equals the shared TransferToOtherCity instance, even though they are
 * different objects.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    /// <summary>
    /// 转学类型
    /// </summary>
    [ClassComment("转学类型")]
    [System.Serializable]
    public class TransferType
    {
        private static readonly TransferType _transferInRegion           = new TransferType(1, "区内转学");
        private static readonly TransferType _transferToOtherRegion      = new TransferType(2, "跨区转学");
        private static readonly TransferType _transferToOtherCity        = new TransferType(3, "跨市转学");
        private static readonly TransferType _transferToOtherProvince    = new TransferType(4,  "跨省转学");
        private static readonly TransferType _otherTransfer              = new TransferType(5, "其它转学");
        private static readonly TransferType _otherSystemTransfer        = new TransferType(6, "其它系统转学");

        /// <summary>
        /// Leaves the code at 0 and the name null.
        /// </summary>
        public TransferType() { }

        public TransferType(int transferCode, string codeName)
        {
            _transferCode = transferCode;
            _codeName = codeName;
        }

        public static TransferType TransferInRegion
        {
            get { return _transferInRegion; }
        }
        public static TransferType TransferToOtherRegion
        {
            get { return _transferToOtherRegion; }
        }
        public static TransferType TransferToOtherCity
        {
            get { return _transferToOtherCity; }
        }
        public static TransferType TransferToOtherProvince
        {
            get { return _transferToOtherProvince; }
        }
        public static TransferType OtherTransfer
        {
            get { return _otherTransfer; }
        }
        public static TransferType OtherSystemTransfer
        {
            get { return _otherSystemTransfer; }
        }

        /// <summary>
        /// 转学类型码
        /// </summary>
        [PropertyComment("转学类型码")]
        public virtual int TransferCode
        {
            get { return _transferCode; }
            set { _transferCode = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [PropertyComment("名称")]
        public virtual string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }

        #region 重写 Equals
        
        /// <summary>
        /// Names are ignored, so two instances with code 2 are equal whatever their CodeName. Null
        /// and objects of other types give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is TransferType) {
                return this.TransferCode == ((TransferType)obj).TransferCode;
            } else
                return false;
        }

        public override int GetHashCode()
        {
            // Built from the code alone, which keeps it consistent with Equals; for example, code
            // 3 hashes the text "3TransferType". Changing TransferCode on an instance already
            // inside a hashed collection changes its hash.
            return (this.TransferCode + "TransferType").GetHashCode();
        }
        
        public static bool operator ==(TransferType obj1, TransferType obj2)
        {
            // The casts to object make these comparisons by reference, which avoids a recursive
            // call into this operator. Two nulls are equal, and null against a non-null instance
            // is not.
            if ((object)obj1 == null)
                return (object)obj2 == null;
            // obj1 is non-null here, and Equals returns false when obj2 is null.
            return obj1.Equals(obj2);
        }
        
        public static bool operator !=(TransferType obj1, TransferType obj2)
        {
            return !(obj1 == obj2);
        }
        
        #endregion

        protected int _transferCode;  
        protected string _codeName;
    }
}
