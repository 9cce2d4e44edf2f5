/*
 * Declares a cache entry that holds one settable data value.
 */
namespace Srm.BLL.Cache.Generic
{
    public interface ICacheEntry<TData>
    {
        /// <summary>
        /// 缓存对象
        /// </summary>
        TData Data { get; set; }
    }
}
