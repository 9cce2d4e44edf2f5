/*
 * Links one account to one role by their integer ids as a serializable record with no behaviour.
 * An account with several roles needs one instance per role.
 */
using System;
using Gxi.Attribute;

namespace Srm.Model.DTO.Authority
{
    [Serializable]
    [ClassComment("帐号所属的角色")]
    public class AccountRole
    {
        protected int _accountId;
        protected int _roleId;

        public AccountRole()
        {
        }

        [PropertyComment("帐号ID")]
        public virtual int AccountId
        {
            get { return _accountId; }
            set { _accountId = value; }
        }

        [PropertyComment("角色Id")]
        public virtual int RoleId
        {
            get { return this._roleId; }
            set { this._roleId = value; }
        }


    }
}
