/*
 * One link in a chain of authorization filters run around a Castle DynamicProxy invocation.
 * PreFilter checks the invoked method's RightAttribute marks against the current account's rights
 * and then hands over to the next filter, while PostFilter only passes the result down the chain.
 * The account is found in AccountCache by the thread principal's name, which the token manager
 * sets during authentication.
 */
using System;
using System.Reflection;
using System.Security.Principal;
using System.Threading;

using Castle.DynamicProxy;

using Srm.Model.DTO.Authority;
using Srm.Model.SchoolRoll;

namespace Srm.BLL.Authority.Validation
{
    /// <summary>
    /// 权限过滤器
    /// </summary>
    public class RightsAuthorFilter : IAuthorFilter
    {
        #region IAuthorFilter Members

        private IAuthorFilter _nextFilter;

        IAuthorFilter IAuthorFilter.NextFilter
        {
            get { return _nextFilter; }
            set { _nextFilter = value; }
        }

        void IAuthorFilter.PreFilter(IInvocation invocation,params object[] args)
        {            
            // Only attributes declared directly on the method are read, because inherit is false.
            object[] rightsArray =
                    invocation.Method.GetCustomAttributes(typeof(RightAttribute), false);            
            //方法没有标记就不进行权限校验
            bool isAccess = false;
            AccountInfo ai;           
            if (rightsArray.Length==0)
            {
                isAccess = true;               
            }
            else
            {
                if (Thread.CurrentPrincipal != null)
                {
                    string Identity = Thread.CurrentPrincipal.Identity.Name;
                    ai = AccountCache.GetAccount(Identity);                    
                }
                else
                {
                    throw new Exception("System Error! AccountInfo lose!");                    
                }

                // Any single match grants access, and the three loops stop at the first right
                // whose RightId equals a marked Id. For example, a method marked with Ids 5 and 7
                // passes for an account whose roles hold right 7 only.
                foreach (Object right in rightsArray)
                {
                    RightAttribute rightAttribute = null;
                    rightAttribute = right as RightAttribute;
                    if (rightAttribute != null)
                    {
                        foreach (ApplicationRoleInfo applicationRole in ai.ApplicationRoles)
                        {
                            foreach (RightInfo rightInfo in applicationRole.Rights)
                            {
                                if (rightInfo.RightId == rightAttribute.Id)
                                {
                                    isAccess = true;
                                    break;
                                }
                            }
                            if (isAccess)
                            {
                                break;
                            }
                        }
                        if (isAccess)
                        {
                            break;
                        }
                    }
                }
            }
            // A failed check throws before the next filter runs, so later filters never see an
            // unauthorized call.
            if (!isAccess)
            {
                throw new Exception("Account hasn't the rights!");
            }
            if(_nextFilter!=null)                
                _nextFilter.PreFilter(invocation,args);
        }

        /// <summary>
        /// Returns the next filter's result, or the object unchanged at the end of the chain.
        /// </summary>
        object IAuthorFilter.PostFilter(object _object)
        {
            if (_nextFilter != null)
                return _nextFilter.PostFilter(_object);
            return _object;
        }

        #endregion
    }
}
