/*
 * Describes a school term by a string code and a name. Values can be set through the parameterless
 * constructor and properties or through the two-argument constructor. TermCode is flagged IsKey,
 * but Equals is not overridden, so two Term objects with the same code still count as different
 * objects when compared.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    /// <summary>
    /// 学期
    /// </summary>
    [ClassComment("学期")]
    public class Term
    {
        #region Fields  
        protected string _termCode;
        protected string _codeName;
        #endregion

        #region Constructors
        public Term()
        { }

        public Term(string termCode, string codeName)
        { 
            _termCode = termCode;
            _codeName = codeName;
        }
        #endregion

        #region Properties
        /// <summary>
        /// 学期码
        /// </summary>
        [PropertyComment("学期码", IsKey = true)]
        public virtual string TermCode
        {
            get { return _termCode; }
            set { _termCode = value; }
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
    }
}
