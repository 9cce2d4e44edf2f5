/*
 * Checks class access against the current account both on the way into a proxied call and on the
 * way out. PreFilter checks the call's ClassInfo arguments before passing the invocation on.
 * PostFilter first lets later filters handle the return value, then checks that value if it is a
 * ClassInfo. Both use AuthorUtil.CheckClassInAccount with the account that AccountCache holds for
 * the principal's identity name, and both throw on denial.
 */
using System;
using System.Threading;


using Castle.DynamicProxy;


using Srm.Model.DTO.Org;
using Srm.Model.DTO.Authority;


namespace Srm.BLL.Authority.Validation
{
    public class ClassAuthorFilter : IAuthorFilter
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
            // Every ClassInfo argument is checked, so one unauthorised class among several
            // arguments rejects the whole call.
            foreach (object arg in args)
            {
                ClassInfo classInfo = arg as ClassInfo;

                if (classInfo != null)
                {
                    if (Thread.CurrentPrincipal != null)
                    {
                        string accountId = Thread.CurrentPrincipal.Identity.Name;

                        AccountInfo account = AccountCache.GetAccount(accountId);

                        // A ClassId of 0 is not checked on the way in, so a ClassInfo whose id is
                        // not yet set passes; the result check in PostFilter has no such
                        // exemption.
                        if (classInfo.ClassId != 0)
                        {
                            if (!AuthorUtil.CheckClassInAccount(classInfo.ClassId, account))
                            {
                                throw new Exception("Account hasn't rights to access the Class!");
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

        object IAuthorFilter.PostFilter(object _object)
        {
            // The next filter runs first, so the check below sees the value after any later filter
            // has replaced it.
            if (_nextFilter != null)
            {
                _object = _nextFilter.PostFilter(_object);
            }

            ClassInfo classInfo = _object as ClassInfo;

            if (classInfo != null)
            {
                if (Thread.CurrentPrincipal != null)
                {
                    string accountId = Thread.CurrentPrincipal.Identity.Name;

                    AccountInfo account = AccountCache.GetAccount(accountId);

                    if (!AuthorUtil.CheckClassInAccount(classInfo.ClassId, account))
                    {
                        throw new Exception("Account hasn't rights to access the Class!");
                    }
                }
            }

            return _object;
        }



        #endregion
    }
}
