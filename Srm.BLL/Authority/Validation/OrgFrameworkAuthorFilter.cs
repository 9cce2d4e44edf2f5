/*
 * Acts as one link in a chain of authorisation filters and checks OrgFrameworkInfo values against
 * the current account. PreFilter inspects each call argument of that type, then passes on to the
 * next filter. PostFilter first lets the next filter process the return value, then inspects the
 * result. A check looks up the account by the current principal's name in AccountCache and throws
 * if CheckCityOrgInAccount rejects the CityOrgId. When there is no current principal, no check is
 * made.
 */
using System;

namespace Srm.BLL.Authority.Validation
{
	/// <summary>
	/// 组织机构权限控制过滤器
	/// </summary>
	public class OrgFrameworkAuthorFilter : IAuthorFilter
	{
		/// <summary>
		/// 定义下一个要注入的IAuthorFilter
		/// </summary>
		private IAuthorFilter _nextFilter = null;

		/// <summary>
		/// Spring注入的NextAuthorFilter、并提供getter和setter
		/// </summary>
		#region IAuthorFilter 成员
		/// <summary>
		/// set or get nextAuthorFilter
		/// </summary>
		IAuthorFilter IAuthorFilter.NextFilter
		{
			// The property is an explicit interface member, so it is reachable only through an
			// IAuthorFilter reference.
			set
			{
				_nextFilter=value;
			}
			get
			{
				return _nextFilter;
			}
		}
		#endregion
		#region IAuthorFilter 成员

		void IAuthorFilter.PreFilter(Castle.DynamicProxy.IInvocation invocation, params object[] args)
		{
            // Arguments of other types are skipped. The first OrgFrameworkInfo that fails throws
            // before the next filter runs.
            foreach (Object arg in args)
            {
                Srm.Model.DTO.Org.OrgFrameworkInfo orgFramework = arg as Srm.Model.DTO.Org.OrgFrameworkInfo;
                if (orgFramework != null)
                {
                    // Without a principal, the argument passes unchecked.
                    if (System.Threading.Thread.CurrentPrincipal != null)
                    {
                        string loginName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                        Srm.Model.DTO.Authority.AccountInfo account = Srm.BLL.Authority.Validation.AccountCache.GetAccount(loginName);
                        if (!AuthorUtil.CheckCityOrgInAccount(orgFramework.CityOrgId, account))
                        {
                            throw new Exception("Account hasn't rights to access the OrgFramework!");
                        }
                    }
                }
            }
            // Forwarding comes after this filter's own checks, so later filters run only when
            // every argument passed.
            if (_nextFilter != null)
            {
                _nextFilter.PreFilter(invocation, args);
            }
		}

		object IAuthorFilter.PostFilter(object _object)
		{
            if (_nextFilter != null)
            {
                // The next filter's result replaces _object, so the check below applies to what
                // the rest of the chain returns.
                _object = _nextFilter.PostFilter(_object);
            }
            Srm.Model.DTO.Org.OrgFrameworkInfo of = _object as Srm.Model.DTO.Org.OrgFrameworkInfo;
            if (of != null)
            {
                if (System.Threading.Thread.CurrentPrincipal != null)
                {
                    string loginName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                    Srm.Model.DTO.Authority.AccountInfo account = Srm.BLL.Authority.Validation.AccountCache.GetAccount(loginName);
                    if (!AuthorUtil.CheckCityOrgInAccount(of.CityOrgId, account))
                    {
                        throw new Exception("Account hasn't rights to access the OrgFramework!");
                    }
                }
            }
			// Any value that is not an OrgFrameworkInfo, including null, is returned unchanged.
			return _object;
		}

		#endregion


	}
}
