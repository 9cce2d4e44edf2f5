/*
 * Holds an application's numeric id and name as a plain mutable pair, with a ClassComment label on
 * the type and a PropertyComment label on each property. The two-argument constructor fills both
 * fields, while the parameterless one leaves AppId at 0 and AppName null.
 */
using Gxi.Attribute;

namespace Srm.Model.Authority
{
    [ClassComment("应用分类")]
    public class ApplicationKind
    {
        #region Member Variables

        protected int _appId;
        protected string _appName;

        #endregion

        #region Constructors

        public ApplicationKind() { }

        public ApplicationKind(int appId, string appName)
        {
            this._appId = appId;
            this._appName = appName;
        }

        #endregion

        #region Public Properties

        [PropertyComment("应用Id")]
        public virtual int AppId
        {
            get { return _appId; }
            set { _appId = value; }
        }

        [PropertyComment("应用名称")]
        public virtual string AppName
        {
            get { return _appName; }
            set { _appName = value; }
        }

        #endregion

    }
}
