/*
 * Holds one check-work subject code and its name, marked Serializable. It declares no Equals
 * override, so two instances with the same code compare as different objects.
 */
using System;
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    /// <summary>
    /// 考查课(对应于 3.38B考查科目代码)
    /// </summary>
    [Serializable]
    public class CheckWorkType
    {
        #region Fields  
        protected string _checkWorkTypeCode;
        protected string _codeName;
        #endregion

        #region Constructors
        public CheckWorkType()
        { }
        #endregion

        #region Properties

        /// <summary>
        /// Unlike EnrollingMode, the properties here are not virtual and carry no PropertyComment
        /// attributes.
        /// </summary>
        public string CheckWorkTypeCode
        {
            get { return _checkWorkTypeCode; }
            set { _checkWorkTypeCode = value; }
        }
        public string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }
        #endregion
    }
}
