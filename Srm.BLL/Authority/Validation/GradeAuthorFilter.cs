/*
 * One link in a chain of authority filters run around an intercepted call: PreFilter checks the
 * arguments before the call and PostFilter checks the returned value after it. The account comes
 * from the current thread principal's name through AccountCache, and a failed check throws an
 * Exception, which stops the call or its result. PreFilter does its own check before handing on to
 * the next filter, while PostFilter lets the next filter work on the result first and then checks
 * what it returns.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Castle.DynamicProxy;
using Srm.Model.Authority;
using Srm.Model.DTO.Authority;
using Srm.Model.DTO.Org;

namespace Srm.BLL.Authority.Validation
{
    /// <summary>
    /// 实现年级权限效验的AOP处理
    /// </summary>
    public class GradeAuthorFilter : IAuthorFilter
    {
        private IAuthorFilter _nextFilter;

        #region IAuthorFilter Members
        IAuthorFilter IAuthorFilter.NextFilter
        {
            get { return _nextFilter; }
            set { _nextFilter = value; }
        }

        /// <summary>
        /// 前处理
        /// </summary>
        /// <param name="invocation"></param>
        /// <param name="args"></param>
        void IAuthorFilter.PreFilter(Castle.DynamicProxy.IInvocation invocation, params object[] args)
        {
            foreach (object arg in args)
            {
                GradeInfo grade = arg as GradeInfo;
                if (grade != null)
                {
                    if (Thread.CurrentPrincipal != null)
                    {
                        string accountName = Thread.CurrentPrincipal.Identity.Name;
                        AccountInfo account = AccountCache.GetAccount(accountName);
                        // A grade with id 0 is not checked. Any other GradeInfo argument must
                        // belong to the account, and the first one that does not ends the loop
                        // with the exception.
                        if (grade.GradeId != 0)
                        {
                            if (!AuthorUtil.CheckGradeInAccount(grade.GradeId, account))
                            {
                                throw new Exception("Account hasn't rights to access the Grade!");
                            }
                        }
                        
                    }
                }
            }
            if (_nextFilter != null)
            {
                _nextFilter.PreFilter(invocation, args);
            }
        }

        /// <summary>
        /// 后处理
        /// </summary>
        /// <param name="_object"></param>
        object IAuthorFilter.PostFilter(object _object)
        {
            if (_nextFilter != null)
            {
                _object = _nextFilter.PostFilter(_object);
            }
            GradeInfo grade = _object as GradeInfo;
            if (grade != null)
            {
                if (Thread.CurrentPrincipal != null)
                {
                    string accountName = Thread.CurrentPrincipal.Identity.Name;
                    AccountInfo account = AccountCache.GetAccount(accountName);
                    IList<int> accessList, rightList;
                    // The org access and right lists are built once here and reused for the grade
                    // check and for every class below.
                    AuthorUtil.BuildAccountCityOrgAccessList(account, out accessList, out rightList);
                    if (!AuthorUtil.CheckGradeInAccount(grade.GradeId, account,accessList,rightList))
                    {
                        throw new Exception("Account hasn't rights to access the Grade!");
                    }

                    // Walks the classes from the end so that removing one does not shift those
                    // still to visit; with three classes, removing index 1 leaves index 0 in place
                    // and still unvisited. Classes the account may not reach are dropped from the
                    // returned grade instead of causing an exception.
                    for (int i = grade.Classes.Count; i > 0 ; i--)
                    {
                        ClassInfo c = grade.Classes[i-1];
                        if(!AuthorUtil.CheckClassInAccount(c.ClassId,account,accessList,rightList))
                        {
                            grade.Classes.Remove(c);
                        }
                    }
                }
            }
            return _object;
        }

        #endregion
    }
}
