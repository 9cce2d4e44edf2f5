/*
 * Wraps intercepted calls in a chain of seven authorization filters. Before the call, the head
 * filter's PreFilter receives the arguments. After the call, the return value is passed to the
 * head filter's PostFilter, and whatever it returns replaces the call's result.
 */
using System.Security.Principal;

using Gxi.Log;

using Castle.Core;
using Castle.DynamicProxy;

using Srm.Model.DTO.Org;
using Srm.Model.DTO.Authority;


namespace Srm.BLL.Authority.Validation
{
    public class AuthorInterceptor : IInterceptor
    {

        private IAuthorFilter authorFilter = null;

        private void InitAuthorFilter()
        {
            IAuthorFilter appFilter = new ApplicationKindAuthorFilter();
            IAuthorFilter rightsFilter = new RightsAuthorFilter();
            IAuthorFilter cityOrgFilter = new CityOrgAuthorFilter();
            IAuthorFilter orgFrameworkFilter = new OrgFrameworkAuthorFilter();
            IAuthorFilter schoolFilter = new SchoolAuthorFilter();
            IAuthorFilter gradeFilter = new GradeAuthorFilter();
            IAuthorFilter classFilter = new ClassAuthorFilter();

            // The chain order is application kind, rights, city organisation, organisation
            // framework, school, grade, class; a filter reaches the next one only through
            // NextFilter.
            appFilter.NextFilter = rightsFilter;
            rightsFilter.NextFilter = cityOrgFilter;
            cityOrgFilter.NextFilter = orgFrameworkFilter;
            orgFrameworkFilter.NextFilter = schoolFilter;
            schoolFilter.NextFilter = gradeFilter;
            gradeFilter.NextFilter = classFilter;

            authorFilter = appFilter;
        }

        public void Intercept(IInvocation invocation)
        {
            // The chain is rebuilt and stored in the field on every call, so each invocation runs
            // on new filter objects.
            InitAuthorFilter();

            authorFilter.PreFilter(invocation, invocation.Arguments);
            invocation.Proceed();
            invocation.ReturnValue = authorFilter.PostFilter(invocation.ReturnValue);
        }
        
    }
}
