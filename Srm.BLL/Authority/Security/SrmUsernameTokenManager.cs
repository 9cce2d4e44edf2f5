/*
 * Authenticates WSE username tokens by returning the stored password for the named account from
 * the user-list cache, which WSE then compares with the token's password. It also sets
 * Thread.CurrentPrincipal to a GenericIdentity for the account, the identity that
 * RightsAuthorFilter and SchoolAuthorFilter read back through AccountCache. If the cache does not
 * implement IAccessSecurity, it logs and returns null so authentication fails.
 */
using System;
using System.Xml;
using System.Threading;
using System.Security.Permissions;
using System.Security.Principal;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3;
using Srm.BLL.Authority.Validation.Cache;
using Srm.BLL.Cache.Generic;
using Gxi.Log;

namespace Srm.BLL.Authority.Security
{
    /// <summary>
    /// WSE UsernameTokenManager重载类型
    /// 主要用于从数据库核对账户密码
    /// 2011.03.11
    /// </summary>
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    public class SrmUsernameTokenManager : UsernameTokenManager
    {
        public SrmUsernameTokenManager() { }
        public SrmUsernameTokenManager(XmlNodeList nodes)
            : base(nodes) { }
        protected override string AuthenticateToken(UsernameToken token)
        {
            LogHelper _logHelper = new LogHelper(typeof(SrmUsernameTokenManager));
            string username = token.Username;
            UserListCacheAccessorFactory _factory = new UserListCacheAccessorFactory();
            CacheAccessor<string, UserData> _cache = _factory.CreateInstance();
            IAccessSecurity _security = _cache as IAccessSecurity;
            if (_security != null)
            {
                string password = string.Empty;
                string accountIdentify = username;
                // A name containing 【 carries an account type after it: "zhang＠city【3" gives
                // accountIdentify "zhang＠city", accountTypeId 3 and userName "zhang". The type
                // part must parse as an int, or int.Parse throws. Without 【, the whole name is
                // looked up as an account identify.
                if (username.IndexOf('【') != -1)
                {
                    accountIdentify = username.Split("【".ToCharArray())[0];//获取账户名
                    int accountTypeId = int.Parse(username.Split("【".ToCharArray())[1]);//获取账户类型

                    string userName = accountIdentify.Split("＠".ToCharArray())[0];//接受的账户名是XXXXXX@城市，这里对名称去处括号，只留下账户名
                    password = _security.GetPasswordByUserName(accountTypeId, userName);
                }
                else
                {
                    password = _security.GetPasswordByAccountIdentify(accountIdentify);
                }

                // The principal name is accountIdentify, so in the bracketed form it keeps the ＠
                // suffix but drops the type.
                GenericIdentity gi = new GenericIdentity(accountIdentify);
                GenericPrincipal gp = new GenericPrincipal(gi, null);
                Thread.CurrentPrincipal = gp;

                _logHelper.Log(MsgLevel.Debug, "UserName：" + token.Username);
                if (password == null)
                {
                    _logHelper.Log(MsgLevel.Debug, "WSE验证错误！UserName：" + token.Username + ",Password：null");
                }
                return password;
            }
            else
            {
                LogHelper logHelper = new LogHelper(typeof(SrmUsernameTokenManager));
                logHelper.Log(MsgLevel.Deadly, "WSE验证错误！IAccessSecurity等于null");
                return null;
            }
        }
    }
}
