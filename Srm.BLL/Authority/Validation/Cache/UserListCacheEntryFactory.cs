/*
 * Builds entries for the user-list cache, wrapping the UserData and stamping AccessTime with the
 * current local time; the key argument is ignored.
 */
using System;

using Srm.BLL.Cache.Generic;

namespace Srm.BLL.Authority.Validation.Cache
{
    public class UserListCacheEntryFactory : ICacheEntryFactory<String, UserData>
    {
        #region ICacheEntryFactory<String,UserData> Members

        public ICacheEntry<UserData> CreateCacheEntry(String key, UserData data)
        {
            UserListCacheEntry entry = new UserListCacheEntry();

            entry.Data = data;
            //设置缓存时间
            entry.AccessTime = DateTime.Now;

            return entry;
        }

        #endregion
    }
}
