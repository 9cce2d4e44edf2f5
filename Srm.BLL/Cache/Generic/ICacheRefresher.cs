namespace Srm.BLL.Cache.Generic
{
    /// <summary>
    /// 缓存自动刷新器
    /// </summary>
    public interface ICacheRefresher
    {
        /// <summary>
        /// 刷新缓存
        /// </summary>
        void Refresh();
    }
}
