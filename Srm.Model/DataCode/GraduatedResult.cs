/*
 * Code-table entry that pairs a graduation result code with its display name, with the code
 * flagged as the key through PropertyComment IsKey. The two-argument constructor fills both
 * fields, while the parameterless one leaves both null for later property assignment.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    [ClassComment("毕业去向")]
    public class GraduatedResult
    {
        #region Member Variables

        protected string _graduatedResultCode;
        protected string _codeName;

        #endregion

        #region Constructors

        public GraduatedResult() { }

        public GraduatedResult(string graduatedResultCode, string codeName)
        {
            this._graduatedResultCode = graduatedResultCode;
            this._codeName = codeName;
        }

        #endregion

        #region Public Properties

        [PropertyComment("毕业去向码", IsKey = true)]
        public virtual string GraduatedResultCode
        {
            get { return _graduatedResultCode; }
            set { _graduatedResultCode = value; }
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
