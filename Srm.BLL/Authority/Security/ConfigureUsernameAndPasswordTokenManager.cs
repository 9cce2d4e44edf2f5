/*
 * Authenticates WSE username tokens against one account held in the application settings:
 * AuthenticateToken returns the configured password when the token's user name equals the UserName
 * setting, and WSE then compares it with the password the client sent. Any other user name gets
 * null, which makes authentication fail.
 */
using System;
using System.Xml;
using System.Configuration;
using System.Security.Permissions;
using Microsoft.Web.Services3.Security.Tokens;

namespace Srm.BLL.Authority.Security
{
    /// <summary>
    /// WSE相关验证
    /// </summary>
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    class ConfigureUsernameAndPasswordTokenManager : UsernameTokenManager
    {
        public ConfigureUsernameAndPasswordTokenManager() { }
        public ConfigureUsernameAndPasswordTokenManager(XmlNodeList nodes)
            : base(nodes) { }
        protected override string AuthenticateToken(UsernameToken token)
        {
            string username = token.Username;
            if (username == ConfigurationManager.AppSettings["UserName"])
            {
                return ConfigurationManager.AppSettings["Password"];
            }
            else
            {
                return null;
            }
        }
    }
}
