/*
 * Expires idle user cache entries a few at a time. Each Collect call takes up to three tokens from
 * the front of the shared token list. If a token's entry was last accessed before the current time
 * minus TimeOutSpan minutes, the entry is removed. A fresher token goes back to the end of the
 * list, and a token with no entry is dropped, so repeated calls cycle through the list.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Collections;
using Srm.BLL.Cache.Generic;
namespace Srm.BLL.Authority.Validation.Cache
{
    public class UserListCacheCollector : ICacheCollector
    {
        private IDictionary<string, ICacheEntry<UserData>> _cache;
        private IList<string> _userListCacheCollectionList;
        public UserListCacheCollector(IDictionary<string,ICacheEntry<UserData>> cache, 
            IList<string> userListCacheCollectionList)
        {
            _cache = cache;
            _userListCacheCollectionList = userListCacheCollectionList;
        }
        #region ICacheCollector 成员

        public void Collect()
        {
            int timeOutSpan = Convert.ToInt32(ConfigurationManager.AppSettings["TimeOutSpan"]);
            // For example, TimeOutSpan 20 at 10:30 gives a cutoff of 10:10; a missing setting
            // converts to 0, which makes the cutoff the current time.
            DateTime outOfDateLine = DateTime.Now.Add(new TimeSpan(0, -1*timeOutSpan, 0));
            int collectCount = 3; //每次检索3条
            int totalCount;
            int iCount;
            lock (_userListCacheCollectionList)
            {
                totalCount = _userListCacheCollectionList.Count;
                // totalCount is read only once, so with a single token in the list that token is
                // checked once, not re-examined after it is added back.
                for(iCount=0; iCount < collectCount && iCount < totalCount; ++iCount)
                {
                    string userToken = _userListCacheCollectionList[0];
                    _userListCacheCollectionList.RemoveAt(0);
                    if (_cache.ContainsKey(userToken))
                    {
                        ICacheEntry<UserData> cacheEntry = _cache[userToken];
                        if ((cacheEntry as UserListCacheEntry).AccessTime < outOfDateLine)
                        {
                            // The cache lock is taken while the list lock is still held.
                            lock (_cache)
                            {
                                _cache.Remove(userToken);
                            }
                        }
                        else
                        {
                            _userListCacheCollectionList.Add(userToken);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
