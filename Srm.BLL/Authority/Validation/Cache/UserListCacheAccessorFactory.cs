/*
 * Builds the accessor for the user-list cache once per process and gives that same instance to
 * every caller of CreateInstance. The dictionary and key list created here are shared by the
 * accessor and its collector, so both work on one store.
 */
using System.Collections.Generic;

using Srm.BLL.Cache.Generic;

namespace Srm.BLL.Authority.Validation.Cache
{
    public class UserListCacheAccessorFactory : ICacheAccessorFactory<string, UserData>
    {
        static volatile CacheAccessor<string, UserData> _userListCacheAccessor = null;

        public CacheAccessor<string, UserData> CreateInstance()
        {
            // Double-checked locking: the volatile field lets the unlocked first test see a fully
            // built accessor, and the second test inside the lock stops two racing threads from
            // each building one.
            if (_userListCacheAccessor == null)
            {
                lock (typeof(UserListCacheAccessorFactory))
                {
                    if (_userListCacheAccessor == null)
                    {
                        IDictionary<string, ICacheEntry<UserData>> cache = new System.Collections.Concurrent.ConcurrentDictionary<string, ICacheEntry<UserData>>();
                        IList<string> cacheKeys = new List<string>();
                        int collectionInterval = 50;
                        ICacheCollector cacheCollector = new UserListCacheCollector(cache, cacheKeys);
                        ICacheEntryFactory<string, UserData> cacheEntryFactory = new UserListCacheEntryFactory();

                        
                        _userListCacheAccessor = new UserListCacheAccessor(cache, collectionInterval, cacheCollector, cacheEntryFactory, cacheKeys);
                    }
                }
            }

            return _userListCacheAccessor;
        }
    }
}
