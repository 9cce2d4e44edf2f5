/*
 * Authorization filter that restricts school data to the current account's city orgs. PreFilter
 * inspects each SchoolInfo argument before the call and throws if its org is outside the account.
 * PostFilter runs after the rest of the chain and trims the returned SchoolInfo or
 * List<SchoolInfo> in place, removing grades and classes the account may not see. A single
 * inaccessible school throws, but inaccessible schools in a list are silently dropped. The account
 * comes from AccountCache by the thread principal's name; with no principal, no check or trimming
 * happens.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Threading;

using Castle.DynamicProxy;

using Srm.Model;
using Srm.Model.DTO;
using Srm.Model.DTO.Authority;
using Srm.Model.DTO.Org;

namespace Srm.BLL.Authority.Validation
{
    /// <summary>
    /// 对学校信息的权限过滤器
    /// </summary>
    public class SchoolAuthorFilter : IAuthorFilter
    {
        #region IAuthorFilter Members

        private IAuthorFilter _nextFilter;

        IAuthorFilter IAuthorFilter.NextFilter
        {
            get { return _nextFilter; }
            set { _nextFilter = value; }
        }

        /// <summary>
        /// The argument checks run before handing over to the next filter, so an exception here
        /// stops the chain before the call.
        /// </summary>
        void IAuthorFilter.PreFilter(IInvocation invocation,params object[] args)
        {
            // Only arguments that are SchoolInfo are checked; all others pass through untouched.
            foreach (object param in args)
            {
                SchoolInfo SchoolInfoTemp = param as SchoolInfo;
                if (SchoolInfoTemp != null)
                {
                    if (Thread.CurrentPrincipal != null)
                    {
                        string Identity = Thread.CurrentPrincipal.Identity.Name;
                        AccountInfo ai = AccountCache.GetAccount(Identity);
                        // An org id of 0 switches the check to the parent org through
                        // CheckCityOrgInRightsAccount, and when both ids are 0 nothing is checked.
                        // A non-zero org id is checked with CheckCityOrgInAccount.
                        if (SchoolInfoTemp.CityOrg.OrgId == 0)
                        {
                            if (SchoolInfoTemp.CityOrg.ParentOrgId != 0)
                            {
                                if (!AuthorUtil.CheckCityOrgInRightsAccount(SchoolInfoTemp.CityOrg.ParentOrgId, ai))
                                {
                                    throw new Exception("Account hasn't rights to access the CityOrg!");
                                }
                            }
                        }
                        else
                        {
                            if (!AuthorUtil.CheckCityOrgInAccount(SchoolInfoTemp.CityOrg.OrgId, ai))
                            {
                                throw new Exception("Account hasn't rights to access the School!");
                            }
                        }
                    }
                }
            }
            if(_nextFilter!=null)
                _nextFilter.PreFilter(invocation,args);
        }

        object IAuthorFilter.PostFilter(object _object)
        {
            // The next filter's result is taken first, so this filter trims whatever the rest of
            // the chain returned.
            if (_nextFilter != null)
            {
                _object = _nextFilter.PostFilter(_object);
            }

            // At most one of the two casts succeeds, and each filter method ignores null, so other
            // return types pass through unchanged.
            SchoolInfo school = _object as SchoolInfo;
            FilterSchool(school);
            List<SchoolInfo> schoolInfoList = _object as List<SchoolInfo>;
            FilterSchoolList(schoolInfoList);    
            return _object;
        }

        //过滤学校,年级和班级
        private void FilterSchool(SchoolInfo school)
        {
            if (school != null)
            {
                // Without a thread principal the school is returned untrimmed.
                if (Thread.CurrentPrincipal != null)
                {
                    string Identity = Thread.CurrentPrincipal.Identity.Name;                    
                    AccountInfo ai = AccountCache.GetAccount(Identity);                    

                    //根据账号角色在此账号全部管辖范围内的城区机构列表
                    IList<int> cityOrgList;
                    //根据账号角色具有操作权限的城区机构列表
                    IList<int> cityOrgListHasRights;
 
                    // Both access lists are built once and reused for every school, grade and
                    // class check in this call.
                    AuthorUtil.BuildAccountCityOrgAccessList(ai, out cityOrgList, out cityOrgListHasRights);

                    //判断学校是否有访问权限;
                    if (!AuthorUtil.CheckCityOrgInAccount(school.OrgId, ai, cityOrgList, cityOrgListHasRights))
                    {
                        throw new Exception("Account hasn't rights to access the School!");
                    }

                    //判断学校年级是否有访问权限;
                    for (int i = school.Grades.Count; i > 0; i--)
                    {
                        GradeInfo grade = school.Grades[i - 1];

                        if (!AuthorUtil.CheckGradeInAccount(grade.GradeId, ai,
                            cityOrgList, cityOrgListHasRights))
                        {
                            school.Grades.Remove(grade);
                        }
                        else
                        {
                            //判断学校年级班级是否有访问权限;
                            for (int j = grade.Classes.Count; j > 0; j--)
                            {
                                ClassInfo _class = grade.Classes[j - 1];
                                if (!AuthorUtil.CheckClassInAccount(_class.ClassId, ai,
                                    cityOrgList, cityOrgListHasRights))
                                {
                                    grade.Classes.Remove(_class);
                                }
                            }
                        }        
                    }                          
                }
            }
        }

        //过滤学校列表中各个学校的年级和班级
        private void FilterSchoolList(List<SchoolInfo> schoolInfoList)
        {
            if (schoolInfoList != null)
            {
                if (Thread.CurrentPrincipal != null)
                {
                    string Identity = Thread.CurrentPrincipal.Identity.Name;
                    AccountInfo ai = AccountCache.GetAccount(Identity);

                    //根据账号角色在此账号全部管辖范围内的城区机构列表
                    IList<int> cityOrgList;
                    //根据账号角色具有操作权限的城区机构列表
                    IList<int> cityOrgListHasRights;

                    AuthorUtil.BuildAccountCityOrgAccessList(ai, out cityOrgList, out cityOrgListHasRights);         
   
                    // Unlike FilterSchool, an inaccessible school in a list is dropped instead of
                    // causing an exception, and the grades of a dropped school are not examined.
                    for (int i = schoolInfoList.Count; i > 0; i--)
                    {
                        SchoolInfo schoolInfo = schoolInfoList[i - 1];

                        //判断学校是否有访问权限;
                        if (!AuthorUtil.CheckCityOrgInAccount(schoolInfo.OrgId, ai, cityOrgList, cityOrgListHasRights))
                        {
                            // After the removal, continue skips the grade loop for that school.
                            schoolInfoList.Remove(schoolInfo);
                            continue;
                        }
                        
                        //判断学校年级是否有访问权限;
                        for (int j = schoolInfo.Grades.Count; j > 0; j--)
                        {
                            GradeInfo grade = schoolInfo.Grades[j - 1];
                            if (!AuthorUtil.CheckGradeInAccount(grade.GradeId, ai, cityOrgList, cityOrgListHasRights))
                            {
                                schoolInfo.Grades.Remove(grade);
                                continue;
                            }
                            else
                            {
                                //判断学校年级班级是否有访问权限;
                                for (int k = grade.Classes.Count; k > 0; k--)
                                {
                                    ClassInfo _class = grade.Classes[k - 1];
                                    if (!AuthorUtil.CheckClassInAccount(_class.ClassId, ai,
                                        cityOrgList, cityOrgListHasRights))
                                    {
                                        grade.Classes.Remove(_class);
                                    }                                    
                                }
                            }
                        }
                    }                 
                }
            }
        }
        #endregion
    }
}
