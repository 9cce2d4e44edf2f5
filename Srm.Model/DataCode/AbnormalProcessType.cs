/*
 * A code-table value for abnormal-process kinds, identified by a string code and carrying a
 * display name. Eleven shared static instances, built through a private constructor, provide the
 * standard codes. The public parameterless constructor lets other code fill an instance property
 * by property. Equals, GetHashCode and both operators go by AbnormalProcessCode alone, so a
 * separately built instance with code "51" compares equal to Death.
 */
using System;
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    [Serializable]
    [ClassCommentAttribute("异动类型")]
    public  class AbnormalProcessType
    {
        protected string _abnormalProcessCode;
        protected string _codeName;
        public AbnormalProcessType()
        {
        }

        private AbnormalProcessType(string abnormalProcessCode, string codeName)
        {
            _abnormalProcessCode = abnormalProcessCode;
            _codeName = codeName;
        }

        /// <summary>
        /// 异动类型码 
        /// </summary>
        [PropertyCommentAttribute("异动类型码")]
        public virtual string AbnormalProcessCode
        {
            set { _abnormalProcessCode = value; }
            get { return _abnormalProcessCode; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [PropertyCommentAttribute("名称")]
        public virtual string CodeName
        {
            set { _codeName = value; }
            get { return _codeName; }
        }

        public override bool Equals(object obj)
        {
            if (obj is AbnormalProcessType)
            {
                AbnormalProcessType other = obj as AbnormalProcessType;
                // String == is an exact ordinal comparison, so "02" and "2" are different types,
                // and two instances with null codes are equal.
                return this.AbnormalProcessCode == other.AbnormalProcessCode;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Concatenation treats a null code as empty, so a null-coded instance hashes
            // "AbnormalProcessType" instead of throwing. Equal codes always give equal hashes.
            return (this.AbnormalProcessCode + "AbnormalProcessType").GetHashCode();
        }

        public static bool operator == (AbnormalProcessType obj1, AbnormalProcessType obj2)
        {
            // object.Equals avoids calling this operator again. A null left side equals only a
            // null right side.
            if (object.Equals(obj1, null))
                return object.Equals(obj2, null);

            // With a non-null left side and a null right side, Equals fails the type test and
            // returns false.
            return obj1.Equals(obj2);
        }

        public static bool operator != (AbnormalProcessType obj1, AbnormalProcessType obj2)
        {
            return !(obj1 == obj2);
        }

        #region Static Get Values
        /// <summary>
        /// Each static has a distinct code, so no two of them compare equal. Declaration order
        /// affects nothing, since no code here depends on it.
        /// </summary>
        private static readonly AbnormalProcessType _failToNextGrade = new AbnormalProcessType("02", "留级");
        private static readonly AbnormalProcessType _skipToHigherGrade = new AbnormalProcessType("03", "跳级");
        private static readonly AbnormalProcessType _suspendSchooling = new AbnormalProcessType("11", "休学");
        private static readonly AbnormalProcessType _backToSchool = new AbnormalProcessType("12", "复学");
        private static readonly AbnormalProcessType _transferOut = new AbnormalProcessType("21", "转学（转出）");
        private static readonly AbnormalProcessType _transferIn = new AbnormalProcessType("22", "转学（转入）");
        private static readonly AbnormalProcessType _leaveSchool = new AbnormalProcessType("31", "勒令退学");
        private static readonly AbnormalProcessType _death = new AbnormalProcessType("51", "死亡");
        private static readonly AbnormalProcessType _otherOut = new AbnormalProcessType("98", "其他（转出）");
        private static readonly AbnormalProcessType _otherIn = new AbnormalProcessType("99", "其他（转入）");
        private static readonly AbnormalProcessType _discontinueStudying = new AbnormalProcessType("61", "辍学");
        

        /// <summary>
        /// Every property returns the shared instance itself, so a change to its CodeName or code
        /// through one reference is seen by all holders of it.
        /// </summary>
        public static AbnormalProcessType FailToNextGrade
        {
            get
            {
                return _failToNextGrade;
            }
        }

        public static AbnormalProcessType SkipToHigherGrade
        {
            get
            {
                return _skipToHigherGrade;
            }
        }

        public static AbnormalProcessType SuspendSchooling
        {
            get
            {
                return _suspendSchooling;
            }
        }

        public static AbnormalProcessType BackToSchool
        {
            get
            {
                return _backToSchool;
            }
        }

        public static AbnormalProcessType TransferOut
        {
            get
            {
                return _transferOut;
            }
        }

        public static AbnormalProcessType TransferIn
        {
            get
            {
                return _transferIn;
            }
        }

        public static AbnormalProcessType LeaveSchool
        {
            get
            {
                return _leaveSchool;
            }
        }

        public static AbnormalProcessType Death
        {
            get
            {
                return _death;
            }
        }

        public static AbnormalProcessType OtherOut
        {
            get
            {
                return _otherOut;
            }
        }

        public static AbnormalProcessType OtherIn
        {
            get
            {
                return _otherIn;
            }
        }

        public static AbnormalProcessType DiscontinueStudying
        {
            get 
            {
                return _discontinueStudying;
            }
        }

        #endregion
    }
}
