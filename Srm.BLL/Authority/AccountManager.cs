/*
 * Manages accounts and login sessions. The CRUD calls pass straight to the account DAO, logging
 * failures and returning null or false. Login checks the account, then records the session in the
 * user-list cache. The cache key is the account id, a full-width ＠, and the suffix taken from the
 * user name. Logout removes an entry by that same kind of key, so callers must pass the key in
 * that form.
 */
using System;
using System.Configuration;
using System.Collections.Generic;

using Gxi.Log;
using Gxi.Orm.EntityBroker;

using Srm.Model.DTO.Authority;

using Srm.BLL.DataInterface.Authority;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.Authority.Validation.Cache;
using Srm.BLL.Cache.Generic;

namespace Srm.BLL.Authority
{
    public class AccountManager : IAccountManager
    {
        /// <summary>
        /// Byte values of AccountInfo.Status; only the disabled value is tested, in Login.
        /// </summary>
        private const byte ACCOUNT_STATUS_ENABLE = 1;
        private const byte ACCOUNT_STATUS_DISABLE = 0;

        private LogHelper logHelper = new LogHelper(typeof(AccountManager));

        /// <summary>
        /// The DAO is obtained once per manager instance and shared by every method.
        /// </summary>
        private IAccountDao accountDao = DaoFactory.GetAccountDao();

        public AccountInfo AddAccount(AccountInfo account)
        {
            try
            {
                return accountDao.AddAccount(account);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }

        public bool EditAccount(AccountInfo account)
        {
            try
            {
                return accountDao.EditAccount(account);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return false;
            }
        }

        public bool RemoveAccount(AccountInfo account)
        {
            try
            {
                return accountDao.RemoveAccount(account);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return false;
            }
        }

        public AccountInfo GetAccount(int accountId)
        {
            try
            {
                return accountDao.GetAccount(accountId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }

        public AccountInfo Login(int frameworkId, string userName, string password, out string token)
        {
            token = null;
            try
            {
                // The user name must have the form name＠suffix with a full-width ＠; without it,
                // indexing [1] throws and the catch returns null. For example "abc＠t1" gives login
                // name "abc" and suffix "t1".
                var loginName = userName.Split('＠')[0];
                var dropTypeName = userName.Split('＠')[1];

                //如果不存在
                var acccount = accountDao.GetAccount(frameworkId, loginName);
                if (acccount == null) return null;

                //如果已经被禁用
                if (acccount.Status == ACCOUNT_STATUS_DISABLE) return null;

                //如果用户密码不正确
                if (acccount.Password != password) return null;
                
                //创建缓存实例
                var accessManagerFactory = new UserListCacheAccessorFactory();
                var accessManager = accessManagerFactory.CreateInstance();

                //是否启用重登录
                bool enableRelogin;
                // A missing or unparseable EnableRelogin setting counts as false.
                if (!bool.TryParse(ConfigurationManager.AppSettings["EnableRelogin"], out enableRelogin))
                {
                    enableRelogin = false;
                }

                // With AccountId 42 and suffix "t1" the cache key is "42＠t1"; the else branch
                // below writes the same key.
                var accountId = acccount.AccountId + "＠" + dropTypeName;
                // When relogin is enabled and a session exists, the stored token is reused and
                // only the cached account info is refreshed, so LoginTime keeps its first value.
                if (enableRelogin && accessManager.ContainsKey(accountId))
                {
                    var userData = accessManager.Read(accountId);
                    userData.AccountInfo = acccount;
                    token = userData.Token;
                }
                else
                {
                    // Otherwise a fresh GUID token is issued and a new entry is added under the
                    // key; with relogin disabled this happens on every login.
                    token = Guid.NewGuid().ToString();

                    var userData = new UserData();
                    userData.AccountId = acccount.AccountId;
                    userData.LoginTime = DateTime.Now;
                    userData.Token = token;
                    userData.AccountInfo = acccount;

                    accessManager.Add(acccount.AccountId + "＠" + dropTypeName, userData);
                }

                return acccount;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                token = null;
                return null;
            }

        }

        /// <summary>
        /// Exceptions from the cache are not caught here.
        /// </summary>
        public void Logout(string accountIdentify)
        {
            var accessManagerFactory = new UserListCacheAccessorFactory();
            var accessManager = accessManagerFactory.CreateInstance();

            accessManager.Remove(accountIdentify);
        }

        public List<AccountInfo> FindAccouts(AccountCriteria accountCriteria)
        {
            try
            {
                return accountDao.FindAccouts(accountCriteria);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }
    }
}
