/*
 * Works out which city organisations an account may manage (rightList) and which it may only view
 * (accessList), then uses those two id lists to check orgs, grades and classes and to prune an org
 * tree in place. BuildAccountCityOrgAccessList loads the tree from the account's root org and
 * flattens it into an id-to-path dictionary and a schooling-length index. It then expands each
 * account scope into the lists. The check overloads without list parameters rebuild both lists on
 * every call. The overloads that take lists let a caller build them once and reuse them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Srm.Model.DTO.Authority;
using Srm.Model.DTO.Org;
using Srm.BLL.Org;

using Gxi.Log;

namespace Srm.BLL.Authority.Validation
{
    internal class AuthorUtil
    {
        // 用于代码清晰的内部结构
        internal struct CityOrgFlatInfo
        {
            /// <summary>
            /// This holds the org ids from the tree root down to and including CityOrg. For
            /// example, org 9 under 5 under root 1 has [1,5,9].
            /// </summary>
            internal IList<int> AncestorIdList;
            internal CityOrgInfo CityOrg;
        }

        /// <summary>
        /// 用于将CityOrgInfo链表结构平面化为字典，同时建立学制字典
        /// </summary>
        /// <param name="cityOrgInfo">待处理CityOrgInfo</param>
        /// <param name="flatCityOrgDictionary">结果平面字典引用</param>
        /// <param name="schoolingLengthDictionary">学制字典引用</param>
        private static void FlatCityOrgWithDictionary(CityOrgInfo cityOrgInfo, IDictionary<int, CityOrgFlatInfo> flatCityOrgDictionary, IDictionary<byte, List<CityOrgInfo>> schoolingLengthDictionary)
        {
            // The parent's path is copied, never shared, before this org's id is appended. A
            // parent is flattened before its children, so its entry is present. A root, whose
            // ParentOrgId has no entry, gets a path of just its own id.
            IList<int> ancestorIdList = new List<int>();
            if (flatCityOrgDictionary.ContainsKey(cityOrgInfo.ParentOrgId))
            {
                foreach (int parentOrgId in flatCityOrgDictionary[cityOrgInfo.ParentOrgId].AncestorIdList)
                {
                    ancestorIdList.Add(parentOrgId);
                }
            }
            CityOrgFlatInfo cityOrgFlatInfo = new CityOrgFlatInfo();
            ancestorIdList.Add(cityOrgInfo.OrgId);
            cityOrgFlatInfo.AncestorIdList = ancestorIdList;
            cityOrgFlatInfo.CityOrg = cityOrgInfo;
            // Dictionary.Add throws if the same OrgId appears twice anywhere in the tree,
            // including once as a child and again as a pertain org.
            flatCityOrgDictionary.Add(cityOrgInfo.OrgId, cityOrgFlatInfo);
            // Only orgs with a schooling grade are indexed, under their schooling length code. A
            // scope with a schooling length can therefore never match orgs that lack one.
            if (cityOrgInfo.SchoolingGrade != null)
            {
                byte schoolingLengthCode = cityOrgInfo.SchoolingGrade.SchoolingLength.SchoolingLengthCode;
                if (schoolingLengthDictionary.ContainsKey(schoolingLengthCode))
                {
                    schoolingLengthDictionary[schoolingLengthCode].Add(cityOrgInfo);
                }
                else
                {
                    List<CityOrgInfo> _cityOrgInfoList = new List<CityOrgInfo>();
                    _cityOrgInfoList.Add(cityOrgInfo);
                    schoolingLengthDictionary.Add(schoolingLengthCode, _cityOrgInfoList);
                }
            }
            // Children and pertain orgs are walked alike, depth first. Both kinds become part of
            // the subtree that a scope or filter covers.
            foreach (CityOrgInfo childCityOrg in cityOrgInfo.ChildrenOrg)
            {
                FlatCityOrgWithDictionary(childCityOrg, flatCityOrgDictionary, schoolingLengthDictionary);
            }

            foreach (CityOrgInfo pertainCityOrg in cityOrgInfo.PertainOrg)
            {
                FlatCityOrgWithDictionary(pertainCityOrg, flatCityOrgDictionary, schoolingLengthDictionary);
            }
        }

        private static void AddCityOrgToRightList(CityOrgInfo cityOrg, IList<int> rightList)
        {
            // Adds the org and its whole subtree, through ChildrenOrg and PertainOrg, with no
            // duplicate check. An id may therefore appear more than once, which Contains
            // tolerates.
            rightList.Add(cityOrg.OrgId);
            foreach (CityOrgInfo child in cityOrg.ChildrenOrg)
            {
                AddCityOrgToRightList(child, rightList);
            }
            foreach (CityOrgInfo child in cityOrg.PertainOrg)
            {
                AddCityOrgToRightList(child, rightList);
            }
        }

        private static void AddCityOrgToAccessList(CityOrgInfo cityOrg, IList<int> accessList)
        {
            accessList.Add(cityOrg.OrgId);
            foreach (CityOrgInfo child in cityOrg.ChildrenOrg)
            {
                AddCityOrgToAccessList(child, accessList);
            }
            foreach (CityOrgInfo child in cityOrg.PertainOrg)
            {
                AddCityOrgToAccessList(child, accessList);
            }
        }

        /// <summary>
        /// 检查账号管理的市州单位列表中是否包含指定市州单位
        /// </summary>
        /// <param name="orgId">待检查的市州单位ID</param>
        /// <param name="account">待检察的账号类</param>
        /// <returns></returns>
        internal static bool CheckCityOrgInAccount(int orgId, AccountInfo account)
        {
            IList<int> rightsCityOrgList, accessCityOrgList;
            BuildAccountCityOrgAccessList(account, out accessCityOrgList, out rightsCityOrgList);
            // An org counts as in the account if it can be either managed or only viewed, so an
            // ancestor of a managed org passes here.
            return (rightsCityOrgList.Contains(orgId) || accessCityOrgList.Contains(orgId));
        }

        /// <summary>
        /// 检查账号管理的市州单位列表中是否包含指定市州单位
        /// </summary>
        /// <param name="orgId">待检查的市州单位ID</param>
        /// <param name="account">待检察的账号类</param>
        /// <param name="accessList">查阅市州单位列表</param>
        /// <param name="rightList">管理市州单位列表</param>
        /// <returns></returns>
        internal static bool CheckCityOrgInAccount(int orgId, AccountInfo account, IList<int> accessList, IList<int> rightList)
        {
            // The account argument is not read. The answer comes only from the prebuilt lists.
            return (rightList.Contains(orgId) || accessList.Contains(orgId));
        }

        /// <summary>
        /// 检查市州单位是否是账号管理的市州单位
        /// </summary>
        /// <param name="orgId">待检查的市州单位ID</param>
        /// <param name="account">待检察的账号类</param>
        /// <returns></returns>
        internal static bool CheckCityOrgInRightsAccount(int orgId, AccountInfo account)
        {
            IList<int> rightsCityOrgList, accessCityOrgList;
            BuildAccountCityOrgAccessList(account, out accessCityOrgList, out rightsCityOrgList);
            // Only managed orgs pass, so an ancestor that the account can merely view fails here.
            return (rightsCityOrgList.Contains(orgId));
        }

        /// <summary>
        /// 检查市州单位是否是账号管理的市州单位
        /// </summary>
        /// <param name="orgId">待检查的市州单位ID</param>
        /// <param name="account">待检察的账号类</param>
        /// <param name="rightList">管理市州单位列表</param>
        /// <returns></returns>
        internal static bool CheckCityOrgInRightsAccount(int orgId, AccountInfo account, IList<int> rightList)
        {
            return (rightList.Contains(orgId));
        }

        /// <summary>
        /// 检查年级是否在用户账号管辖的市州单位范围内
        /// </summary>
        /// <param name="gradeId">待检查的年级ID</param>
        /// <param name="account">待检察的账号类</param>
        /// <returns></returns>
        internal static bool CheckGradeInAccount(int gradeId, AccountInfo account)
        {
            // Each call loads the grade and rebuilds both lists. For many checks, build the lists
            // once and call the overload that takes them.
            IGradeManager gradeMan = new GradeManager();
            GradeInfo grade = gradeMan.GetGrade(gradeId);
            return CheckGradeInAccount(grade, account);
        }

        /// <summary>
        /// 检查年级是否在用户账号管辖的市州单位范围内
        /// </summary>
        /// <param name="gradeId">待检查的年级ID</param>
        /// <param name="account">待检察的账号类</param>
        /// <param name="accessList">查阅市州单位列表</param>
        /// <param name="rightList">管理市州单位列表</param>
        /// <returns></returns>
        internal static bool CheckGradeInAccount(int gradeId, AccountInfo account, IList<int> accessList, IList<int> rightList)
        {
            IGradeManager gradeMan = new GradeManager();
            GradeInfo grade = gradeMan.GetGrade(gradeId);
            return CheckGradeInAccount(grade, account, accessList, rightList);
        }
        /// <summary>
        /// 检查年级是否在用户账号管辖的市州单位范围内
        /// </summary>
        /// <param name="grade">待检查的年级</param>
        /// <param name="account">待检察的账号类</param>
        /// <returns></returns>
        internal static bool CheckGradeInAccount(GradeInfo grade, AccountInfo account)
        {
            // A null grade fails. A grade with no city org passes for every account. Otherwise
            // only rightsCityOrgList decides, and view-only access is not enough.
            if (grade != null)
            {
                if (grade.CityOrg != null)
                {
                    IList<int> rightsCityOrgList, accessCityOrgList;
                    BuildAccountCityOrgAccessList(account, out accessCityOrgList, out rightsCityOrgList);
                    return (rightsCityOrgList.Contains(grade.CityOrg.OrgId));
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 检查年级是否在用户账号管辖的市州单位范围内
        /// </summary>
        /// <param name="grade">待检查的年级</param>
        /// <param name="account">待检察的账号类</param>
        /// <param name="accessList">查阅市州单位列表</param>
        /// <param name="rightList">管理市州单位列表</param>
        /// <returns></returns>
        internal static bool CheckGradeInAccount(GradeInfo grade, AccountInfo account, IList<int> accessList, IList<int> rightList)
        {
            if (grade != null)
            {
                if (grade.CityOrg != null)
                {
                    // accessList is not consulted. A grade is in scope only when its org is
                    // managed.
                    return (rightList.Contains(grade.CityOrg.OrgId));
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 检查班级是否在用户账号管辖的市州单位范围内
        /// </summary>
        /// <param name="classId">待检查的班级ID</param>
        /// <param name="account">待检察的账号类</param>
        /// <returns></returns>
        internal static bool CheckClassInAccount(int classId, AccountInfo account)
        {
            IClassManager classMan = new ClassManager();
            ClassInfo _class = classMan.GetClass(classId);
            return CheckClassInAccount(_class, account);
        }

        /// <summary>
        /// 检查班级是否在用户账号管辖的市州单位范围内
        /// </summary>
        /// <param name="classId">待检查的班级ID</param>
        /// <param name="account">待检察的账号类</param>
        /// <param name="accessList">查阅市州单位列表</param>
        /// <param name="rightList">管理市州单位列表</param>
        /// <returns></returns>
        internal static bool CheckClassInAccount(int classId, AccountInfo account, IList<int> accessList, IList<int> rightList)
        {
            IClassManager classMan = new ClassManager();
            ClassInfo _class = classMan.GetClass(classId);
            return CheckClassInAccount(_class, account, accessList, rightList);
        }
        /// <summary>
        /// 检查班级是否在用户账号管辖的市州单位范围内
        /// </summary>
        /// <param name="_class">待检查的班级</param>
        /// <param name="account">待检察的账号类</param>
        /// <param name="accessList">查阅市州单位列表</param>
        /// <param name="rightList">管理市州单位列表</param>
        /// <returns></returns>
        internal static bool CheckClassInAccount(ClassInfo _class, AccountInfo account, IList<int> accessList, IList<int> rightList)
        {
            // Same rule as for grades: a null class fails, a class without a city org passes, and
            // otherwise only rightList decides.
            if (_class != null)
            {
                if (_class.CityOrg != null)
                {
                    return (rightList.Contains(_class.CityOrg.OrgId));
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 检查班级是否在用户账号管辖的市州单位范围内
        /// </summary>
        /// <param name="_class">待检查的班级</param>
        /// <param name="account">待检察的账号类</param>
        /// <returns></returns>
        internal static bool CheckClassInAccount(ClassInfo _class, AccountInfo account)
        {
            if (_class != null)
            {
                if (_class.CityOrg != null)
                {
                    IList<int> rightsCityOrgList, accessCityOrgList;
                    BuildAccountCityOrgAccessList(account, out accessCityOrgList, out rightsCityOrgList);
                    return (rightsCityOrgList.Contains(_class.CityOrg.OrgId));
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 建立账户查阅市州单位权限列表
        /// </summary>
        /// <param name="account">账户</param>
        /// <param name="rightList">管理市州单位列表</param>
        /// <param name="accessList">查阅市州单位列表</param>
        internal static void BuildAccountCityOrgAccessList(AccountInfo account, out IList<int> accessList, out IList<int> rightList)
        {
            LogHelper log = new LogHelper(typeof(AuthorUtil));
            try
            {
                accessList = new List<int>();
                rightList = new List<int>();
                IOrgManager orgMan = new OrgManager();
                // The account's own city org is the root of everything it can reach. Orgs outside
                // that subtree never enter either list.
                CityOrgInfo root = orgMan.GetCityOrg(account.OrgFramework.CityOrgId);
                IDictionary<int, CityOrgFlatInfo> flatCityOrgDictionary = new Dictionary<int, CityOrgFlatInfo>();
                IDictionary<byte, List<CityOrgInfo>> schoolingLengthDictionary = new Dictionary<byte, List<CityOrgInfo>>();
                FlatCityOrgWithDictionary(root, flatCityOrgDictionary, schoolingLengthDictionary);
                // An account with no scopes manages and views every org under its root.
                if (account.AccountScopes.Count == 0)
                {
                    foreach (int orgId in flatCityOrgDictionary.Keys)
                    {
                        rightList.Add(orgId);
                        accessList.Add(orgId);
                    }
                }
                else
                {
                    foreach (AccountScopeInfo scope in account.AccountScopes)
                    {
                        // A scope without a schooling length grants management of its org's whole
                        // subtree, and only the path to it goes into accessList. Example: with
                        // scope org 5 in 1→5→9, rightList gets [5,9] and accessList gets [1,5]. A
                        // scope org outside the tree is ignored.
                        if (scope.SchoolingLength == null)
                        {
                            if (flatCityOrgDictionary.ContainsKey(scope.CityOrg.OrgId))
                            {
                                CityOrgInfo cityOrgInfo = flatCityOrgDictionary[scope.CityOrg.OrgId].CityOrg;
                                AddCityOrgToRightList(cityOrgInfo, rightList);
                                foreach (int ancestorId in flatCityOrgDictionary[scope.CityOrg.OrgId].AncestorIdList)
                                {
                                    accessList.Add(ancestorId);
                                }
                            }
                        }
                        else
                        {
                            // A scope with a schooling length grants every org of that length that
                            // lies at or below the scope's org, or anywhere when the scope has no
                            // org. Each matching org's subtree goes into both lists and its path
                            // goes into accessList.
                            if (schoolingLengthDictionary.ContainsKey(scope.SchoolingLength.SchoolingLengthCode))
                            {
                                List<CityOrgInfo> cityOrgInfoList = schoolingLengthDictionary[scope.SchoolingLength.SchoolingLengthCode];
                                foreach (CityOrgInfo cityOrgInfo in cityOrgInfoList)
                                {
                                    if (flatCityOrgDictionary.ContainsKey(cityOrgInfo.OrgId))
                                    {
                                        CityOrgFlatInfo cityOrgFlatInfo = flatCityOrgDictionary[cityOrgInfo.OrgId];
                                        // The path test matches the scope org itself and its
                                        // descendants. Example: scope org 5 matches org 9 with
                                        // path [1,5,9] but not org 7 with path [1,7].
                                        if (scope.CityOrg == null || cityOrgFlatInfo.AncestorIdList.Contains(scope.CityOrg.OrgId))
                                        {
                                            CityOrgInfo currCityOrgInfo = cityOrgFlatInfo.CityOrg;
                                            AddCityOrgToRightList(currCityOrgInfo, rightList);
                                            AddCityOrgToAccessList(currCityOrgInfo, accessList);
                                            foreach (int ancestorId in cityOrgFlatInfo.AncestorIdList)
                                            {
                                                accessList.Add(ancestorId);
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and then thrown again, so callers still see the exception.
                log.Log(ex, true);
                throw ex;
            }
        }

        /// <summary>
        /// 筛选学校：将根据账户设置不在服务范围的学校从学校树中删除
        /// </summary>
        /// <param name="cityOrg">学校根结点</param>
        /// <param name="account">用户账号信息</param>
        internal static void FilterCityOrg(CityOrgInfo cityOrg, AccountInfo account)
        {
            IList<int> rightList;
            IList<int> accessList;
            // The lists are rebuilt from the account here and then passed down to the recursive
            // overload, so the tree walk builds them only once.
            BuildAccountCityOrgAccessList(account, out accessList, out rightList);
            int count;

            // A managed org keeps its entire subtree, because every descendant of a managed org is
            // also managed.
            if (rightList.Contains(cityOrg.OrgId))
            {
                //不作任何处理
            }
            else if (accessList.Contains(cityOrg.OrgId))
            {
                count = cityOrg.ChildrenOrg.Count;
                // The loop walks backwards, so removing ChildrenOrg[count-1] does not shift the
                // children not yet visited. PertainOrg is pruned the same way, over a copy.
                while (count > 0)
                {
                    CityOrgInfo child = cityOrg.ChildrenOrg[count - 1];
                    FilterCityOrg(child, cityOrg, accessList, rightList);
                    count--;
                }
                foreach (CityOrgInfo pertain in new List<CityOrgInfo>(cityOrg.PertainOrg))
                    FilterCityOrg(pertain, cityOrg, accessList, rightList);
            }
            else
            {
                // The top node cannot be removed, since it has no parent, so an account that
                // cannot even view it gets an exception instead.
                throw new Exception("Account hasn't rights to access the CityOrg!");
            }
        }

        internal static void FilterCityOrg(CityOrgInfo cityOrg, CityOrgInfo parentCityOrg, IList<int> accessList, IList<int> rightList)
        {
            int count;
            // This applies the same three-way rule below the top. Managed orgs are kept whole,
            // view-only orgs are kept while their children are filtered, and anything else is
            // detached from its parent. Example: with rightList [5,9] and accessList [1,5],
            // filtering root 1 with children 5 and 7 removes 7 and leaves 1→5→9.
            if (rightList.Contains(cityOrg.OrgId))
            {

                //不作任何处理
            }
            else if (accessList.Contains(cityOrg.OrgId))
            {
                count = cityOrg.ChildrenOrg.Count;
                while (count > 0)
                {
                    CityOrgInfo child = cityOrg.ChildrenOrg[count - 1];
                    FilterCityOrg(child, cityOrg, accessList, rightList);
                    count--;
                }
                foreach (CityOrgInfo pertain in new List<CityOrgInfo>(cityOrg.PertainOrg))
                    FilterCityOrg(pertain, cityOrg, accessList, rightList);
            }
            else
            {
                // Removes this node, with its whole subtree, from its parent's lists.
                parentCityOrg.ChildrenOrg.Remove(cityOrg);
                // The org is removed from both of the parent's lists, since it is not known which
                // one holds it.
                parentCityOrg.PertainOrg.Remove(cityOrg);
            }
        }
    }
}
