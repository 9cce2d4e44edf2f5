/*
 * Declares a factory that builds a CacheAccessor for one key and data type pair.
 */
namespace Srm.BLL.Cache.Generic
{
    public interface ICacheAccessorFactory<TKey, TData>
    {
        /// <summary>
        /// 创建CacheAccessor对象
        /// </summary>
        /// <returns></returns>
        CacheAccessor<TKey, TData> CreateInstance();
    }
}
