/*
 * Wraps the account-scope DAO, passing each add, edit, remove and get call straight through. Any
 * exception is logged and turned into null or false. The DAO is taken from DaoFactory once, when
 * the manager is created, and every method of that instance uses it.
 */
using System;
using Srm.BLL.DataInterface.Authority;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.Authority;

namespace Srm.BLL.Authority
{
    /// <summary>
    /// 管理访问范围
    /// </summary>
    public class AccountScopeManager : IAccountScopeManager
    {
        private Gxi.Log.LogHelper logHelper = new Gxi.Log.LogHelper(typeof(AccountScopeManager));
        /// <summary>
        /// Created in the field initialiser, so a failure inside GetAccountScopeDao surfaces when
        /// the manager is constructed, outside the methods' try blocks.
        /// </summary>
        private IAccountScopeDao accountScopeDao = DaoFactory.GetAccountScopeDao();
        #region IAccountManager Members

        /// <summary>
        /// 添加访问范围
        /// </summary>
        /// <param name="accountScope">要添加的访问范围对象</param>
        /// <returns>返回被添加到数据库中的带主键的访问范围对象</returns>
        public AccountScopeInfo AddAccountScope(AccountScopeInfo accountScope)
        {
            try
            {
                // The result is whatever the DAO returns. An exception gives null instead.
                return accountScopeDao.AddAccountScope(accountScope);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        /// <summary>
        /// 编辑访问范围
        /// </summary>
        /// <param name="accountScope">要编辑的访问范围对象</param>
        /// <returns></returns>
        public bool EditAccountScope(AccountScopeInfo accountScope)
        {
            try
            {
                // A DAO result of false and a thrown exception both reach the caller as false.
                return accountScopeDao.EditAccountScope(accountScope);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 删除访问范围
        /// </summary>
        /// <param name="accountScope">要删除的访问范围对象</param>
        /// <returns></returns>
        public bool RemoveAccountScope(AccountScopeInfo accountScope)
        {
            try
            {
                // The same rule holds here: false covers both a refused remove and an exception.
                return accountScopeDao.RemoveAccountScope(accountScope);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }


        /// <summary>
        /// 获得访问范围对象
        /// </summary>
        /// <param name="scopeId">访问范围编号</param>
        /// <returns></returns>
        public AccountScopeInfo GetAccountScope(int scopeId)
        {
            try
            {
                // A null result may come from the DAO or from a caught exception.
                return accountScopeDao.GetAccountScope(scopeId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }
        #endregion

    }
}
