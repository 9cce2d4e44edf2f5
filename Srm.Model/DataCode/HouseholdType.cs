/*
 * Code-table entry that pairs a household type code, flagged as the key through PropertyComment
 * IsKey, with its display name. The two-argument constructor sets both fields together, while the
 * parameterless one leaves them null until they are assigned.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    [ClassComment("户口性质")]
    public class HouseholdType
    {
        #region Member Variables

        protected string _householdTypeCode;
        protected string _codeName;

        #endregion

        #region Constructors

        public HouseholdType() { }

        public HouseholdType(string householdTypeCode, string codeName)
        {
            this._householdTypeCode = householdTypeCode;
            this._codeName = codeName;
        }

        #endregion

        #region Public Properties

        [PropertyComment("户口性质码", IsKey = true)]
        public virtual string HouseholdTypeCode
        {
            get { return _householdTypeCode; }
            set { _householdTypeCode = value; }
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
