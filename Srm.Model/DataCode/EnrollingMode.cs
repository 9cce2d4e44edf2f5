/*
 * Holds one enrolling-mode code with its display name. The code is flagged as the key through
 * PropertyComment. There is no Equals override, unlike SchoolingLength, so two instances with
 * equal codes are still different objects.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    /// <summary>
    /// 就读方式
    /// </summary>
    [ClassComment("就读方式")]
    public class EnrollingMode
    {
        #region Fields  
        protected string _enrollingModeCode;
        protected string _codeName;

        #region Constructors
        /// <summary>
        /// Leaves both the code and the name null.
        /// </summary>
        public EnrollingMode()
        { }
        /// <summary>
        /// Stores both values unchecked. EnrollingModeCode is the key field.
        /// </summary>
        public EnrollingMode(string enrollingModeCode,string codeName)
        {
            _enrollingModeCode = enrollingModeCode;
            _codeName = codeName;
        }
        #endregion

        #region Properties
        /// <summary>
        /// 就读方式码
        /// </summary>
        [PropertyComment("就读方式码", IsKey = true)]
        public virtual string EnrollingModeCode
        {
            // Can be changed after construction, even though the attribute marks it as the key.
            get { return _enrollingModeCode; }
            set { _enrollingModeCode = value; }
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
        #endregion
        #endregion
    }
}
