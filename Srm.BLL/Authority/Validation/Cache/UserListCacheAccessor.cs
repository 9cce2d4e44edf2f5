/*
 * Adapts the generic cache accessor to user data keyed by account identity, and keeps a separate
 * list of the keys held in the cache. Add and Remove change that list and the base cache together
 * under a lock on the list. As IAccessSecurity it supplies passwords in two ways. One reads the
 * cached user data's token and writes the entry back on each read. The other asks the account DAO
 * directly and answers only for enabled accounts.
 */
using System.Collections.Generic;

using Srm.BLL.Cache.Generic;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.Authority.Security;
using Srm.Model.DTO.Authority;

namespace Srm.BLL.Authority.Validation.Cache
{
    /// <summary>
    /// 用户列表缓存访问器。
    /// </summary>
    public class UserListCacheAccessor : CacheAccessor<string, UserData>, IAccessSecurity
    {
        private const byte ACCOUNT_STATUS_ENABLE = 1;//启用
        private const byte ACCOUNT_STATUS_DISABLE = 0;//禁用

        /// <summary>
        /// Key list supplied by the creator; it is also the lock object, so code that locks the
        /// same list waits while a key is added or removed.
        /// </summary>
        private IList<string> _userListCacheCollectionList;

        /// <summary>
        /// 初始化<see cref="UserListCacheAccessor"/>类的新实例。
        /// </summary>
        /// <param name="cache">缓存。</param>
        /// <param name="collectionInterval">收集时间间隔。</param>
        /// <param name="cacheCollector">缓存收集器，为空引用表示不进行收集操作。</param>
        /// <param name="cacheEntryFactory">缓存项工厂。</param>
        /// <param name="userListCacheCollectionList">收集队列。</param>
        public UserListCacheAccessor(
            IDictionary<string, ICacheEntry<UserData>> cache,
            int collectionInterval,
            ICacheCollector cacheCollector,
            ICacheEntryFactory<string, UserData> cacheEntryFactory,
            IList<string> userListCacheCollectionList)
            : base(cache, 0, null, collectionInterval, cacheCollector, cacheEntryFactory)
        {
            _userListCacheCollectionList = userListCacheCollectionList;
        }        

        #region CacheAccessor Members

        public override void Add(string key, UserData data)
        {
            lock (_userListCacheCollectionList)
            {
                // The key goes into the list first and then into the cache; a key added twice
                // appears twice in the list.
                _userListCacheCollectionList.Add(key);
                base.Add(key, data);
            }
        }

        public override void Remove(string key)
        {
            lock (_userListCacheCollectionList)
            {
                base.Remove(key);
                // IList.Remove drops only the first matching key, so one Remove undoes one Add in
                // the list.
                _userListCacheCollectionList.Remove(key);
            }
        }

        #endregion

        #region IAccessSecurity 成员
        /// <summary>
        /// 通过LoginId获取密码
        /// </summary>
        /// <param name="accountIdentify"></param>
        /// <returns></returns>
        string IAccessSecurity.GetPasswordByAccountIdentify(string accountIdentify)
        {
            //1.通过key值，从内存中读取密码
            var userData = base.Read(accountIdentify);
            //2.检查读取的数据是否为空，如果不为空则立刻更新该数据
            if (userData != null)
            {
                // Writing the same data back right after the read updates the entry in the cache.
                base.Write(accountIdentify, userData);
                return userData.Token;
            }
            return null;
        }
        /// <summary>
        /// 通过学校授权号+用户名 获取帐户密码
        /// </summary>
        /// <param name="frameworkId">学校授权号</param>
        /// <param name="userName">用户名</param>
        /// <returns></returns>
        string IAccessSecurity.GetPasswordByUserName(int frameworkId, string userName)
        {
            var accountDao = DaoFactory.GetAccountDao();
            AccountInfo account = accountDao.GetAccount(frameworkId, userName);
            // Only status 1 counts as enabled; a missing account or any other status yields null.
            if (account != null && account.Status == ACCOUNT_STATUS_ENABLE)
            {
                return account.Password;
            }
            return null;
        }
        #endregion
    }
}
