/*
 * Transfer-object form of an account. It has the same scalar fields as the entity, but the id is
 * settable, the role and scope collections are settable List types holding info objects, and the
 * organization is an OrgFrameworkInfo. Two read-only properties derive display names from the
 * referenced organization type and organization on every read. They store nothing of their own, so
 * they change as soon as those references change.
 */
using System.Collections.Generic;
using Gxi.Attribute;
using Srm.Model.DataCode;
using Srm.Model.DTO.Org;

namespace Srm.Model.DTO.Authority
{
    /// <summary>
    /// 帐号
    /// </summary>
    [ClassComment("帐号")]
    public class AccountInfo
    {
        public AccountInfo() {}

        /// <summary>
        /// 帐号ID
        /// </summary>
        [PropertyComment("帐号ID")]
        public virtual int AccountId
        {
            get { return _accountId; }
            // Unlike the entity, the id has a setter, so a value can be copied in from outside.
            set { _accountId = value; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        [PropertyComment("用户名")]
        public virtual string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// 用户口令
        /// </summary>
        [PropertyComment("用户口令")]
        public virtual string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        [PropertyComment("姓名")]
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 移动电话
        /// </summary>
        [PropertyComment("移动电话")]
        public virtual string MobilePhone
        {
            get { return _mobilePhone; }
            set { _mobilePhone = value; }
        }

        /// <summary>
        /// 帐号状态
        /// </summary>
        [PropertyComment("帐号状态")]
        public virtual byte Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 识别码
        /// </summary>
        [PropertyComment("识别码")]
        public virtual string IdentifyCode
        {
            get { return _identifyCode; }
            set { _identifyCode = value; }
        }

        /// <summary>
        /// 机构
        /// </summary>
        [PropertyComment("机构")]
        public virtual OrgFrameworkInfo OrgFramework
        {
            get { return _orgFramework; }
            set { _orgFramework = value; }
        }

        /// <summary>
        /// 应用角色
        /// </summary>
        [PropertyComment("应用角色")]
        public virtual List<ApplicationRoleInfo> ApplicationRoles
        {
            // Unlike the entity, this list can be replaced through the setter, including with
            // null. Its initial value is an empty list. AccountScopes behaves the same way.
            get { return _applicationRoles; }
            set { _applicationRoles = value; }
        }

        /// <summary>
        /// 帐号范围
        /// </summary>
        [PropertyComment("帐号范围")]
        public virtual List<AccountScopeInfo> AccountScopes
        {
            get { return _accountScopes; }
            set { _accountScopes = value; }
        }

        /// <summary>
        /// 组织类型
        /// </summary>
        [PropertyComment("组织类型")]
        public virtual OrgType OrgType
        {
            get { return _orgType; }
            set { _orgType = value; }
        }

        /// <summary>
        /// 账号类型
        /// </summary>
        [PropertyComment("账号类型")]
        public virtual byte AccountType
        {
            get { return _accountType; }
            set { _accountType = value; }
        }

        /// <summary>
        /// 组织类型名称
        /// </summary>
        [PropertyComment("组织类型名称")]
        public virtual string OrgTypeName
        {
            // Computed on each read from whatever OrgType currently holds, with no backing field,
            // so OrgType has to be assigned before this is read.
            get { return _orgType.CodeName; }
        }

        /// <summary>
        /// 机构名称
        /// </summary>
        [PropertyComment("机构名称")]
        public virtual string OrgFrameworkName
        {
            // Same pattern: reads FrameworkName from the current OrgFramework each time, so
            // OrgFramework has to be assigned first.
            get { return _orgFramework.FrameworkName; }
        }

        protected int _accountId;
        protected string _userName;
        protected string _password;
        protected string _name;
        protected string _mobilePhone;
        protected byte _status;
        protected string _identifyCode;

        protected OrgFrameworkInfo _orgFramework;
        protected OrgType _orgType;
        protected byte _accountType;

        /// <summary>
        /// Both lists start empty, so a freshly built instance returns empty collections rather
        /// than null until a setter replaces them.
        /// </summary>
        protected List<ApplicationRoleInfo> _applicationRoles = new List<ApplicationRoleInfo>();
        protected List<AccountScopeInfo> _accountScopes = new List<AccountScopeInfo>();
    }
}
