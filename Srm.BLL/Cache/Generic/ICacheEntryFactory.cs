namespace Srm.BLL.Cache.Generic
{
    /// <summary>
    /// 缓存入口函数
    /// </summary>
    /// <typeparam name="TKey">主键</typeparam>
    /// <typeparam name="TData">数据</typeparam>
    public interface ICacheEntryFactory<TKey, TData>
    {
        /// <summary>
        /// 创建缓存入口对象
        /// </summary>
        /// <param name="key">主键</param>
        /// <param name="data">数据</param>
        /// <returns></returns>
        ICacheEntry<TData> CreateCacheEntry(TKey key, TData data);

    }
}
