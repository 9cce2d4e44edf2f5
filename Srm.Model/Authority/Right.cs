/*
 * Describes one application right: a byte id, a name, a byte status and a link to its
 * ApplicationModule. The class only holds data, and every property is virtual, so a subclass can
 * override any accessor. RightInfo carries the same data with an int id.
 */
using Gxi.Attribute;
using Srm.Model.Org;

namespace Srm.Model.Authority
{
    /// <summary>
    /// 应用权限
    /// </summary>
    [ClassComment("应用权限")]
    public class Right
    {
        #region Fields  
        /// <summary>
        /// Byte id, so values run from 0 to 255. Copying RightInfo.RightId, which is an int, into
        /// this field needs an explicit cast.
        /// </summary>
        protected byte _rightId;
        protected string _rightName;
        protected byte _status;
        /// <summary>
        /// Null until it is assigned. Nothing here loads or checks it.
        /// </summary>
        protected ApplicationModule _applicationModule;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves the ids and status at 0 and the name and module at null.
        /// </summary>
        public Right()
        { }
        #endregion

        #region Properties
        /// <summary>
        /// 权限ID
        /// </summary>
        [PropertyComment("权限ID")]
        public virtual byte RightId
        {
            get { return _rightId; }
            set { _rightId = value; }
        }

        /// <summary>
        /// 权限名称
        /// </summary>
        [PropertyComment("权限名称")]
        public virtual string RightName
        {
            get { return _rightName; }
            set { _rightName = value; }
        }

        /// <summary>
        /// 权限状态
        /// </summary>
        [PropertyComment("权限状态")]
        public virtual byte Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 应用模块
        /// </summary>
        [PropertyComment("应用模块")]
        public virtual ApplicationModule ApplicationModule
        {
            get { return _applicationModule; }
            set { _applicationModule = value; }
        }
        #endregion
    }
}
