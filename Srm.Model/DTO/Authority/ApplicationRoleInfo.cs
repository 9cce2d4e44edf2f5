/*
 * Describes a role defined for an application: its id and name, optional organisation-type and
 * role-type codes, the ApplicationKindInfo it belongs to, and its list of RightInfo rights. It
 * implements IComparable so that role lists can be sorted by RoleName.
 */
using System;
using System.Collections.Generic;

using Gxi.Attribute;

namespace Srm.Model.DTO.Authority
{
    [ClassComment("系统中各个应用包含的角色")]
    public class ApplicationRoleInfo : IComparable
    {
        #region Member Variables
        protected int _roleId;
        protected string _roleName;
        /// <summary>
        /// Nullable byte codes, where null means no value is recorded, which is distinct from 0.
        /// </summary>
        protected byte? _orgTypeCode;
        protected byte? _roleType;
        protected ApplicationKindInfo _applicationKind;
        #endregion


        #region Public Properties
        [PropertyComment("角色Id")]
        public virtual int RoleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        [PropertyComment("角色名称")]
        public virtual string RoleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        [PropertyComment("组织类型")]
        public virtual byte? OrgTypeCode
        {
            get { return _orgTypeCode; }
            set { _orgTypeCode = value; }
        }

        [PropertyComment("角色类型")]
        public virtual byte? RoleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }

        [PropertyComment("应用分类")]
        public virtual ApplicationKindInfo ApplicationKind
        {
            get { return _applicationKind; }
            set { _applicationKind = value; }
        }

        [PropertyComment("权限")]
        public virtual List<RightInfo> Rights
        {
            get { return _rights; }
            set { _rights = value; }
        }

        /// <summary>
        /// Starts as an empty list so rights can be added to a new role without a null check. The
        /// Rights setter can still replace it with any list, including null.
        /// </summary>
        protected List<RightInfo> _rights = new List<RightInfo>();

        #endregion

        public ApplicationRoleInfo() { }

        #region IComparable

        /// <summary>
        /// Orders roles by the string CompareTo of RoleName, so a role named "Admin" sorts before
        /// "Teacher". Any other argument type, including null, fails the type test and raises an
        /// Exception instead of returning a value.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is ApplicationRoleInfo)
            {
                ApplicationRoleInfo appRoleInfo = obj as ApplicationRoleInfo;
                return this.RoleName.CompareTo(appRoleInfo.RoleName);
            }
            else
                throw new Exception("Obj isn`t ApplicationRoleInfo!");
        }

        #endregion
    }
}
