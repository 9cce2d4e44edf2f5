/*
 * Code-table entry that pairs an emigrant code, flagged as the key by the IsKey setting on its
 * PropertyComment, with a display name. Both are plain strings; the two-argument constructor sets
 * them together, and the parameterless one leaves both null.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    [ClassComment("港澳台侨")]
    public class Emigrant
    {
        #region Member Variables

        protected string _emigrantCode;
        protected string _codeName;

        #endregion

        #region Constructors

        public Emigrant() { }

        public Emigrant(string emigrantCode, string codeName)
        {
            this._emigrantCode = emigrantCode;
            this._codeName = codeName;
        }

        #endregion

        #region Public Properties

        [PropertyComment("港澳台侨代码", IsKey = true)]
        public virtual string EmigrantCode
        {
            get { return _emigrantCode; }
            set { _emigrantCode = value; }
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
