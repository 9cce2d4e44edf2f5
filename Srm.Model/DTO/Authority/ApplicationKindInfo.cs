/*
 * Holds an application kind's Id and name as a plain data holder with virtual read-write
 * properties; nothing here validates either value or links it to roles.
 */
using System;

namespace Srm.Model.DTO.Authority
{
    /// <summary>
    /// 应用分类
    /// </summary>
    [Gxi.Attribute.ClassCommentAttribute("应用分类")]
    public class ApplicationKindInfo
    {
        #region 字段

        protected int _appId;
        /// <summary>
        /// 应用Id
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("应用Id")]
        public virtual int AppId
        {
            get { return _appId; }
            set { _appId = value; }
        }

        protected string _appName;
        /// <summary>
        /// 应用名称
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("应用名称")]
        public virtual string AppName
        {
            get { return _appName; }
            set { _appName = value; }
        }
        #endregion 字段    
    }
}
