/*
 * Carries a right as a DTO. It mirrors Right but widens the id to int and uses
 * ApplicationModuleInfo in place of ApplicationModule. No conversion from Right is shown here, so
 * a caller must copy each field.
 */
using Gxi.Attribute;
using Srm.Model.Org;

namespace Srm.Model.DTO.Authority
{
    /// <summary>
    /// 应用权限
    /// </summary>
    [ClassComment("应用权限")]
    public class RightInfo
    {
        #region Fields  
        /// <summary>
        /// Int here but byte in Right, so every Right id fits. Going back to Right only works for
        /// values from 0 to 255.
        /// </summary>
        protected int _rightId;
        protected string _rightName;
        protected byte _status;
        /// <summary>
        /// No constructor is declared, so this is null and the other fields are 0 or null until
        /// they are set.
        /// </summary>
        protected ApplicationModuleInfo _applicationModule;
        #endregion

        #region Properties
        /// <summary>
        /// 权限ID
        /// </summary>
        [PropertyComment("权限ID")]
        public virtual int RightId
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
        public virtual ApplicationModuleInfo ApplicationModule
        {
            get { return _applicationModule; }
            set { _applicationModule = value; }
        }
        #endregion
    }
}
