/*
 * Resolves the account of the user on the current thread by taking the name from
 * Thread.CurrentPrincipal's identity and looking it up through AccountCache.
 */
using System.Security.Principal;
using System.Threading;
using Gxi.Log;
using Srm.Model.DTO.Authority;
using Srm.BLL.Authority.Validation;
namespace Srm.BLL.Authority
{
    public class AccountHelper
    {
        /// <summary>
        /// 获取account
        /// </summary>
        /// <returns></returns>
        public int GetAccountId()
        {
            AccountInfo account = null;
            if (Thread.CurrentPrincipal != null)
            {
                string userName = Thread.CurrentPrincipal.Identity.Name;
                account = AccountCache.GetAccount(userName);
                return account.AccountId;
            }
            else
            {
                // Zero stands for no principal on the thread.
                return 0;
            }
        }
        /// <summary>
        /// 获取当前登录的account
        /// </summary>
        /// <returns></returns>
        public AccountInfo GetAccountInfo()
        {
            AccountInfo account = null;
            if (Thread.CurrentPrincipal != null)
            {
                string userName = Thread.CurrentPrincipal.Identity.Name;
                account = AccountCache.GetAccount(userName);
            }
            // Null when the thread has no principal; otherwise whatever the cache lookup produced.
            return account;

        }

    }
}
