/*
 * Holds one cached value whose setter ignores null, so once data is present it cannot be cleared
 * through the property, though the constructor accepts null.
 */
namespace Srm.BLL.Cache.Generic
{
    /// <summary>
    /// 缓存项。
    /// </summary>
    /// <typeparam name="TData">缓存数据类型。</typeparam>
    public class CacheEntry<TData> : ICacheEntry<TData>
    {
        public CacheEntry(TData data)
        {
            _data = data;
        }

        private TData _data;

        /// <summary>
        /// 获取缓存数据。
        /// </summary>
        public TData Data
        {
            get { return _data; }
            // For value types the null check is always true, so every value is stored.
            set
            {
                //禁止赋空值
                if (null != value)
                {
                    _data = value;
                }
            }
        }
    }
}
