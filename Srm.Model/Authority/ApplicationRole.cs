/*
 * Describes a role that belongs to an application kind: its name, optional organisation-type and
 * role-type codes, and the list of rights granted to it. RoleId and Rights have getters only, so
 * callers read the Id and edit the rights collection in place rather than replacing either.
 */
using System;
using System.Collections.Generic;

namespace Srm.Model.Authority
{
    /// <summary>
    /// 系统中各个应用包含的角色
    /// </summary>
    [Gxi.Attribute.ClassCommentAttribute("系统中各个应用包含的角色")]
    public class ApplicationRole
    {
        #region 字段
        /// <summary>
        /// There is no setter, so code outside this class and its subclasses cannot change the Id
        /// through the property, and it reads 0 unless the field is written.
        /// </summary>
        protected int _roleId;
        /// <summary>
        /// 角色Id
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("角色Id")]
        public virtual int RoleId
        {
            get { return _roleId; }
        }

        protected string _roleName;
        /// <summary>
        /// 角色名称
        /// </summary>                
        [Gxi.Attribute.PropertyCommentAttribute("角色名称")]
        public virtual string RoleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        /// <summary>
        /// Nullable byte codes read null while unset and otherwise hold a value from 0 to 255.
        /// </summary>
        protected System.Nullable<byte> _orgTypeCode;
        /// <summary>
        /// 组织类型
        /// </summary>      
        [Gxi.Attribute.PropertyCommentAttribute("组织类型")]
        public virtual System.Nullable<byte> OrgTypeCode
        {
            get { return _orgTypeCode; }
            set { _orgTypeCode = value; }
        }

        protected System.Nullable<byte> _roleType;
        /// <summary>
        /// 角色类型
        /// </summary>      
        [Gxi.Attribute.PropertyCommentAttribute("角色类型")]
        public virtual System.Nullable<byte> RoleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }

        protected ApplicationKind _applicationKind;
        /// <summary>
        /// 应用分类
        /// </summary>    
        [Gxi.Attribute.PropertyCommentAttribute("应用分类")]
        public virtual ApplicationKind ApplicationKind
        {
            get { return _applicationKind; }
            set { _applicationKind = value; }
        }

        /// <summary>
        /// Starts as an empty list, so a role built by the constructor has a non-null Rights whose
        /// entries are added or removed on the list itself.
        /// </summary>
        protected IList<Right> _rights = new List<Right>();
        /// <summary>
        /// 权限
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("权限")]
        public virtual IList<Right> Rights
        {
            get { return _rights; }
        }
        #endregion 字段

        #region 构造函数

        public ApplicationRole() { }
        #endregion 构造函数       
    }
}
