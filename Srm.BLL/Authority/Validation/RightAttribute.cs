/*
 * Method attribute carrying a numeric Id and a Name for a right; AllowMultiple lets one method
 * carry several rights, and Inherited=false keeps overriding methods from picking them up.
 */
using System;

namespace Srm.BLL.Authority.Validation
{
    /// <summary>
    /// 权限类特征类
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class RightAttribute : Attribute
    {
        private int _id;
        private string _name;
        /// <summary>
        /// 获取或者设置权限Id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 权限名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
