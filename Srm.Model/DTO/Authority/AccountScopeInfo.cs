/*
 * Describes one access scope of an account: a scope id, a schooling-length category and a city
 * organisation, tied to the account by AccountId. The schooling length and organisation are held
 * as object references; the account is held only by its id.
 */
using Gxi.Attribute;

namespace Srm.Model.DTO.Authority
{
    [ClassComment("帐号范围")]
    public class AccountScopeInfo
    {
        protected int _scopeId;
        protected Srm.Model.DataCode.SchoolingLength _schoolingLength;
        protected Org.CityOrgInfo _cityOrg;
        protected int _accountId;

        [PropertyComment("范围Id")]
        public virtual int ScopeId
        {
            get { return this._scopeId; }
            set { this._scopeId = value; }
        }

        [PropertyComment("学制类型")]
        public virtual Srm.Model.DataCode.SchoolingLength SchoolingLength
        {
            get { return this._schoolingLength; }
            set { this._schoolingLength = value; }
        }

        [PropertyComment("行政组织")]
        public virtual Org.CityOrgInfo CityOrg
        {
            get { return this._cityOrg; }
            set { this._cityOrg = value; }
        }

        /// <summary>
        /// Not virtual, unlike the other properties here, so derived types cannot override it.
        /// </summary>
        [PropertyComment("账号")]
        public int AccountId
        {
            get { return this._accountId; }
            set { this._accountId = value; }
        }

    }
}
