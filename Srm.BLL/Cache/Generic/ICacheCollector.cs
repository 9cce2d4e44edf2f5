namespace Srm.BLL.Cache.Generic
{
    /// <summary>
    /// 缓存收集器
    /// 将缓存队列中过期的对象移出缓存
    /// </summary>
    public interface ICacheCollector
    {
        /// <summary>
        /// 收集缓存
        /// </summary>
        void Collect();
    }
}
