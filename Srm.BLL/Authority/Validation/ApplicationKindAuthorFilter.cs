/*
 * Castle DynamicProxy interception step that blocks calls to methods marked with
 * ApplicationKindAttribute unless the current thread's account holds a role in one of the listed
 * application kinds. PreFilter finds the account through AccountCache by the principal's identity
 * name and throws on denial. Only after that does it hand the invocation to the next filter in the
 * chain. PostFilter makes no checks and only passes the return value down the chain.
 */
using System;
using System.Threading;

using Castle.DynamicProxy;

using Srm.Model.DTO.Authority;


/// <summary>
/// 权限控制，检查权限
/// </summary>
namespace Srm.BLL.Authority.Validation
{
    /// <summary>
    /// 类型类型授权过滤器
    /// 对调用命名空间下的方法进行类型检查
    /// </summary>
    public class ApplicationKindAuthorFilter : IAuthorFilter
    {
        #region IAuthorFilter Members

        private IAuthorFilter _nextFilter = null;
        IAuthorFilter IAuthorFilter.NextFilter
        {
            get
            {
                return _nextFilter;
            }
            set
            {
                _nextFilter = value;
            }
        }

        void IAuthorFilter.PreFilter(IInvocation invocation, params object[] args)
        {
            // With the inherit flag false, only attributes declared directly on the invoked method
            // count, not those on a base method it overrides.
            object[] attrs = invocation.Method.GetCustomAttributes(typeof(ApplicationKindAttribute), false);
            bool isAllow = false;
            // Unmarked methods are open to every caller and skip the account lookup entirely.
            if (attrs.Length == 0)
            {
                isAllow = true;
            }
            else
            {
                if (Thread.CurrentPrincipal != null)
                {
                    string accountId = Thread.CurrentPrincipal.Identity.Name;

                    AccountInfo account = AccountCache.GetAccount(accountId);

                    // Access is granted when any attribute's Id equals the AppId of any of the
                    // account's application roles. For example, attributes 3 and 7 with roles in
                    // kinds 5 and 7 match on the second attribute, and both loops stop at the
                    // first match.
                    foreach (object attr in attrs)
                    {
                        ApplicationKindAttribute applicationKindAttribute = null;
                        applicationKindAttribute = attr as ApplicationKindAttribute;
                        if (applicationKindAttribute != null)
                        {
                            foreach (ApplicationRoleInfo applicationRole in account.ApplicationRoles)
                            {
                                if (applicationRole.ApplicationKind.AppId == applicationKindAttribute.Id)
                                {
                                    isAllow = true;
                                    break;
                                }

                            }
                        }
                        if (isAllow)
                            break;
                    }
                }
                else
                {
                    throw new Exception("System Error! AccountInfo lose!");
                }

            }

            if (!isAllow)
            {

                throw new Exception("Account hasn't rights to access this applicationkind!");
            }

            if (_nextFilter != null)
            {
                _nextFilter.PreFilter(invocation, args);
            }
        }


        object IAuthorFilter.PostFilter(object _object)
        {
            if (_nextFilter != null)
                return _nextFilter.PostFilter(_object);

            return _object;
        }


        #endregion
    }
}
