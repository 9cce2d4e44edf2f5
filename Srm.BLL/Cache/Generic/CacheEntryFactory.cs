/*
 * Creates cache entries that wrap only the data; the key argument is required by the interface but
 * is not passed to the entry.
 */
namespace Srm.BLL.Cache.Generic
{
    public class CacheEntryFactory<TKey, TData> : ICacheEntryFactory<TKey, TData>
    {
        public CacheEntryFactory()
        {
        }

        #region ICacheEntryFactory<TKey,TData> 成员

        public ICacheEntry<TData> CreateCacheEntry(TKey key, TData data)
        {
            return new CacheEntry<TData>(data);
        }

        #endregion
    }
}
