/*
 * Code-table entry that pairs an entrance mode code, flagged as the key through PropertyComment
 * IsKey, with its display name. The two-argument constructor fills both fields, and the
 * parameterless one leaves them null until the properties are set.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    [ClassComment("入学方式")]
    public class EntranceMode
    {
        #region Member Variables

        protected string _entranceModeCode;
        protected string _codeName;

        #endregion

        #region Constructors

        public EntranceMode() { }

        public EntranceMode(string entranceModeCode, string codeName)
        {
            this._entranceModeCode = entranceModeCode;
            this._codeName = codeName;
        }

        #endregion

        #region Public Properties

        [PropertyComment("入学方式码", IsKey = true)]
        public virtual string EntranceModeCode
        {
            get { return _entranceModeCode; }
            set { _entranceModeCode = value; }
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
