/*
 * Restricts education-bureau organisations to what the current thread's account may reach. Before
 * the call, PreFilter checks every CityOrgInfo argument against the account's rights and throws on
 * the first failure; only when all pass are the arguments handed to the next filter. After the
 * call, PostFilter first lets the rest of the chain process the return value, then trims a single
 * CityOrgInfo or a List<CityOrgInfo>. Both steps find the account through AccountCache by the
 * principal's identity name, and they skip checks and trimming when there is no principal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using System.Threading;

using Gxi.Log;
using Castle.DynamicProxy;

using Srm.Model.DTO.Org;
using Srm.Model.DTO.Authority;

namespace Srm.BLL.Authority.Validation
{
    public class CityOrgAuthorFilter : IAuthorFilter
    {
        /// <summary>
        /// The next filter in the chain; when it is null, both PreFilter and PostFilter stop at
        /// this filter.
        /// </summary>
        private IAuthorFilter _nextFilter;

        #region IAuthorFilter 成员

        IAuthorFilter IAuthorFilter.NextFilter
        {
            get { return _nextFilter; }
            set { _nextFilter = value; }
        }


        void IAuthorFilter.PreFilter(IInvocation invocation, params object[] args)
        {
            foreach (var arg in args)
            {
                CityOrgInfo cityOrg = arg as CityOrgInfo;
                if (cityOrg != null)
                {
                    if (Thread.CurrentPrincipal != null)
                    {
                        string name = Thread.CurrentPrincipal.Identity.Name;
                        AccountInfo account = AccountCache.GetAccount(name);

                        //如果新建教育局
                        if (cityOrg.OrgId == 0)
                        {
                            // A new organisation (OrgId 0) has no id of its own to check, so the
                            // parent it will be created under is checked instead. A new one with
                            // ParentOrgId 0 passes with no check.
                            if (cityOrg.ParentOrgId != 0)
                            {
                                if (!AuthorUtil.CheckCityOrgInRightsAccount(cityOrg.ParentOrgId, account))
                                {
                                    throw new Exception("Account hasn't rights to access the CityOrg!");
                                }
                            }
                        }
                        else
                        {
                            // An existing organisation is checked by its own id; either failure
                            // aborts the intercepted call before it runs.
                            if (!AuthorUtil.CheckCityOrgInRightsAccount(cityOrg.OrgId, account))
                            {
                                throw new Exception("Account hasn't rights to access the CityOrg!");
                            }
                        }
                    }
                }
            }
            // Reached only when no argument failed, because a failed check throws above.
            if (_nextFilter != null)
            {
                _nextFilter.PreFilter(invocation, args);
            }
        }

        object IAuthorFilter.PostFilter(object _object)
        {
            // The next filter runs first, so filters later in the chain act on the return value
            // before this one does.
            if (_nextFilter != null) _object = _nextFilter.PostFilter(_object);

            // Both casts are tried. A value of any other type gives null for both, and the helpers
            // ignore null, so that value passes through unchanged.
            CityOrgInfo cityOrg = _object as CityOrgInfo;
            FilterCityOrg(cityOrg);

            List<CityOrgInfo> cityOrgInfoList = _object as List<CityOrgInfo>;
            FilterCityOrgList(cityOrgInfoList);

            return _object;
        }

        #endregion

        private void FilterCityOrg(CityOrgInfo cityOrg)
        {
            if (cityOrg != null)
            {
                if (Thread.CurrentPrincipal != null)
                {
                    string name = Thread.CurrentPrincipal.Identity.Name;
                    AccountInfo account = AccountCache.GetAccount(name);
                    AuthorUtil.FilterCityOrg(cityOrg, account);
                }
            }
        }

        private void FilterCityOrgList(List<CityOrgInfo> cityOrgInfoList)
        {
            
            if ( cityOrgInfoList != null)
            {
                if (Thread.CurrentPrincipal != null)
                {
                    string name = Thread.CurrentPrincipal.Identity.Name;
                    AccountInfo account = AccountCache.GetAccount(name);

                    IList<int> accessOrgIds;
                    IList<int> rightOrgIds;
                    AuthorUtil.BuildAccountCityOrgAccessList(account, out accessOrgIds, out rightOrgIds);

                    // Walks backwards so that Remove does not shift items still to be visited.
                    // Example: [A, B, C], with A in the right list, B in the access list and C in
                    // neither. C is removed, B is kept with its children filtered, A is left as
                    // is, and the result is [A, B].
                    for (int i = cityOrgInfoList.Count; i > 0; i--)
                    {
                        CityOrgInfo cityOrg = cityOrgInfoList[i - 1];
                        // Organisations in the right list are kept unchanged: not removed and
                        // their children not filtered.
                        if (rightOrgIds.Contains(cityOrg.OrgId))
                        {
                            continue;
                        }

                        if (accessOrgIds.Contains(cityOrg.OrgId))
                        {
                            // Visits the children from the end by index, so this loop tolerates a
                            // call that removes the current child from ChildrenOrg.
                            for (int j = cityOrg.ChildrenOrg.Count; j > 0; j--)
                            {
                                CityOrgInfo childCityOrg = cityOrg.ChildrenOrg[j - 1];
                                AuthorUtil.FilterCityOrg(childCityOrg, cityOrg, accessOrgIds, rightOrgIds);
                            }
                            // PertainOrg is copied before the loop, so the filter call may change
                            // cityOrg.PertainOrg without breaking the foreach enumeration.
                            foreach (CityOrgInfo pertainCityOrg in new List<CityOrgInfo>(cityOrg.PertainOrg))
                                AuthorUtil.FilterCityOrg(pertainCityOrg, cityOrg, accessOrgIds, rightOrgIds);
                        }
                        else
                        {
                            cityOrgInfoList.Remove(cityOrg);
                        }
                    }
                }
            }
        }

    }
}
