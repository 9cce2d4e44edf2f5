/*
 * Code-table entry that pairs a sex type code, flagged as the key through PropertyComment IsKey,
 * with its display name. The two-argument constructor fills both fields, while the parameterless
 * one leaves them null for later assignment.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    [ClassComment("性别类别")]
    public class SexType
    {
        #region Member Variables

        protected string _sexTypeCode;
        protected string _codeName;

        #endregion

        #region Constructors

        public SexType() { }

        public SexType(string sexTypeCode, string codeName)
        {
            this._sexTypeCode = sexTypeCode;
            this._codeName = codeName;
        }

        #endregion

        #region Public Properties

        [PropertyComment("性别代码", IsKey = true)]
        public virtual string SexTypeCode
        {
            get { return _sexTypeCode; }
            set { _sexTypeCode = value; }
        }

        [PropertyComment("名称")]
        public virtual string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }

        #endregion

    }
}
