/*
 * Describes a schooling-length category: its byte code, name, set number of years and entrance
 * age. Instances can be built empty or from all four values. Identity depends on the code alone:
 * Equals and GetHashCode both use SchoolingLengthCode, so lists, sets and dictionaries treat two
 * objects with the same code as the same category.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    /// <summary>
    /// 学制类别
    /// </summary>
    [ClassComment("学制类别")]
    public class SchoolingLength
    {
        #region Fields  
        protected byte _schoolingLengthCode;
        protected string _codeName;
        protected byte _setSchoolingLength;
        protected byte _entranceAge;
        #endregion

        #region Constructors
        public SchoolingLength()
        { }
        public SchoolingLength(byte schoolingLengthCode, string codeName, byte setSchoolingLength, byte entranceAge)
        {
            _schoolingLengthCode = schoolingLengthCode;
            _codeName = codeName;
            _setSchoolingLength = setSchoolingLength;
            _entranceAge = entranceAge;
        }
        #endregion

        #region Properties
        /// <summary>
        /// 学制类别码
        /// </summary>
        [PropertyComment("学制类别码", IsKey = true)]
        public virtual byte SchoolingLengthCode
        {
            get { return _schoolingLengthCode; }
            set { _schoolingLengthCode = value; }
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

        /// <summary>
        /// 规定学制
        /// </summary>
        [PropertyComment("规定学制")]
        public virtual byte SetSchoolingLength
        {
            get { return _setSchoolingLength; }
            set { _setSchoolingLength = value; }
        }

        /// <summary>
        /// 入学年龄
        /// </summary>
        [PropertyComment("入学年龄")]
        public virtual byte EntranceAge
        {
            get { return _entranceAge; }
            set { _entranceAge = value; }
        }
        #endregion

        #region Methods
        public override bool Equals(object obj)
        {
            SchoolingLength temp = obj as SchoolingLength;
            if (temp != null)
            {
                // Only the code is compared, so two instances with code 3 but different names or
                // entrance ages are equal. An instance of any SchoolingLength subclass also passes
                // the as cast.
                return this.SchoolingLengthCode == temp.SchoolingLengthCode;
            }
            else
                return false;
        }

        public override int GetHashCode()
        {
            // Matches Equals by hashing only the code. If the code of an instance already stored
            // in a hash set or used as a dictionary key is changed, it stays under the old hash
            // and lookups miss it.
            return this.SchoolingLengthCode.GetHashCode();
        }
        #endregion
    }
}
