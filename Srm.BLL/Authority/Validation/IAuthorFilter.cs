/*
 * Defines a chain of authorization filters built on Castle DynamicProxy invocations.
 */
using Castle.DynamicProxy;

namespace Srm.BLL.Authority.Validation
{
    /// <summary>
    /// 权限验证拦截器
    /// </summary>
    public interface IAuthorFilter
    {
        /// <summary>
        /// Links this filter to the next one in the chain.
        /// </summary>
        IAuthorFilter NextFilter { get; set; }
        void PreFilter(IInvocation invocation, params object[] args);

        object PostFilter(object _object);
    }
}
