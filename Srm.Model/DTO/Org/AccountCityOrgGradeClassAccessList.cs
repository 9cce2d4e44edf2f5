/*
 * Carries five integer id lists: access and right lists for orgs and for grades, and a right list
 * for classes. Each list is null until assigned and is handed out by reference, so a caller that
 * changes a returned list changes this object's content.
 */
using System.Collections.Generic;

namespace Srm.Model.DTO.Org
{
    /// <summary>
    /// 某ORG下的班级范围
    /// </summary>
    public class AccountCityOrgGradeClassAccessList
    {
        List<int> _orgIdAccessList;
        List<int> _orgIdRightList;
        List<int> _gradeAccessList;
        List<int> _gradeRightList;
        List<int> _classRightList;

        public List<int> OrgIdAccessList
        {
            get { return _orgIdAccessList; }
            set { _orgIdAccessList = value; }
        }
        public List<int> OrgIdRightList
        {
            get { return _orgIdRightList; }
            set { _orgIdRightList = value; }
        }
        public List<int> GradeAccessList
        {
            get { return _gradeAccessList; }
            set { _gradeAccessList = value; }
        }
        public List<int> GradeRightList
        {
            get { return _gradeRightList; }
            set { _gradeRightList = value; }
        }
        public List<int> ClassRightList
        {
            get { return _classRightList; }
            set { _classRightList = value; }
        }
    }
}
