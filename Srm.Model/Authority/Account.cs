/*
 * Holds one login account as a mutable entity: credentials, personal and contact fields, status
 * and type bytes, the organization and organization type it belongs to, and two collections of
 * roles and scopes. Every member is a virtual property over a protected field, so a derived type
 * can override any of them. The identifier and both collections have getters only. The two lists
 * are created with the object and are then filled or emptied in place by callers. The identifier
 * is written only through its protected field.
 */
using Gxi.Attribute;
using System.Collections.Generic;
using Srm.Model.DataCode;

namespace Srm.Model.Authority
{
    /// <summary>
    /// 帐号
    /// </summary>
    [ClassComment("帐号")]
    public class Account
    {
        public Account() {}

        /// <summary>
        /// 帐号ID
        /// </summary>
        [PropertyComment("帐号ID")]
        public virtual int AccountId
        {
            // No setter: the id stays 0 unless a derived type or reflection writes _accountId.
            get { return _accountId; }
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
            // A raw byte in the range 0–255; this class gives no meaning to any particular value,
            // and the same holds for AccountType.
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
        public virtual Srm.Model.Org.OrgFramework OrgFramework
        {
            get { return _orgFramework; }
            set { _orgFramework = value; }
        }
            
        /// <summary>
        /// 应用角色
        /// </summary>
        [PropertyComment("应用角色")]
        public virtual IList<ApplicationRole> ApplicationRoles
        {
            // Getter only, so callers add or remove roles on the returned list instead of
            // replacing it; AccountScopes works the same way.
            get { return _applicationRoles; }
        }
        
        /// <summary>
        /// 帐号范围
        /// </summary>
        [PropertyComment("帐号范围")]
        public virtual IList<AccountScope> AccountScopes
        {
            get { return _accountScopes; }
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



        protected int _accountId; 
        protected string _userName; 
        protected string _password; 
        protected string _name; 
        protected string _mobilePhone; 
        protected byte   _status; 
        protected string _identifyCode; 

        protected Srm.Model.Org.OrgFramework _orgFramework;
        protected OrgType _orgType;
        protected byte  _accountType;

        /// <summary>
        /// Both lists are created at construction and never reassigned here, so their getters never
        /// return null. An account with no roles or scopes yields an empty list.
        /// </summary>
        protected IList<ApplicationRole> _applicationRoles = new List<ApplicationRole>();
        protected IList<AccountScope> _accountScopes = new List<AccountScope>();
    }
}
