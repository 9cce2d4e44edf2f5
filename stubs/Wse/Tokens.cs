// Stand-in for WSE 3.0 (Microsoft.Web.Services3): the username token, the server-side token manager
// with the check that the WSE runtime makes on an incoming token, and the client protocol base that
// carries a credential and a policy name.
using System;
using System.Security;
using System.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public enum PasswordOption
    {
        SendNone, SendHashed, SendPlainText
    }

    public class UsernameToken
    {
        public UsernameToken(string username, string password, PasswordOption passwordOption)
        {
            Username = username;
            Password = password;
            PasswordOption = passwordOption;
        }

        public string Username { get; private set; }
        public string Password { get; private set; }
        public PasswordOption PasswordOption { get; private set; }
    }

    public class UsernameTokenManager
    {
        public UsernameTokenManager() { }
        public UsernameTokenManager(XmlNodeList nodes) { }

        /// <summary>
        /// Returns the password stored for the token's user, or null when there is none.
        /// </summary>
        protected virtual string AuthenticateToken(UsernameToken token)
        {
            return null;
        }

        /// <summary>
        /// The runtime's check: the password that AuthenticateToken returns must equal the token's.
        /// </summary>
        public void VerifyToken(UsernameToken token)
        {
            string password = AuthenticateToken(token);
            if (password == null || password != token.Password)
            {
                throw new SecurityException("The security token could not be authenticated or authorized.");
            }
        }
    }
}

namespace Microsoft.Web.Services3
{
    using Microsoft.Web.Services3.Security.Tokens;

    public class WebServicesClientProtocol
    {
        protected UsernameToken ClientCredential { get; private set; }
        protected string PolicyName { get; private set; }

        public void SetClientCredential(UsernameToken token)
        {
            ClientCredential = token;
        }

        public void SetPolicy(string policyName)
        {
            PolicyName = policyName;
        }
    }
}
