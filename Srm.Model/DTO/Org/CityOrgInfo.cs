/*
 * Serializable node of the administrative organization tree. It holds an organization's identity,
 * status, parent id, region, type and schooling grade, plus lists of child organizations, attached
 * organizations, frameworks and schooling lengths. Instances compare by OrgId through IComparable,
 * so a list of them sorts by id. GetEffectiveChildrenOrg returns a filtered copy of the direct
 * children, keeping only those whose status is 1. CacheTime is a plain settable timestamp that
 * this class never reads.
 */
using System;
using System.Collections.Generic;
using Gxi.Attribute;
using Srm.Model.DataCode;
using Srm.Model.Org;

namespace Srm.Model.DTO.Org
{
    /// <summary>
    /// 行政组织
    /// </summary>
    [ClassComment("行政组织")]
    [Serializable]
    public class CityOrgInfo : IComparable
    {
        /// <summary>
        /// 组织Id
        /// </summary>
        [PropertyComment("组织Id")]
        public virtual int OrgId
        {
            get { return _orgId; }
            set { _orgId = value; }
        }

        /// <summary>
        /// 组织名称
        /// </summary>
        [PropertyComment("组织名称")]
        public virtual string OrgName
        {
            get { return _orgName; }
            set { _orgName = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        [PropertyComment("状态")]
        public virtual byte Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [PropertyComment("备注")]
        public virtual string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        /// <summary>
        /// 上级组织Id
        /// </summary>
        [PropertyComment("上级组织Id")]
        public virtual int ParentOrgId
        {
            get { return _parentOrgId; }
            set { _parentOrgId = value; }
        }

        /// <summary>
        /// 下级组织
        /// </summary>
        [PropertyComment("下级组织")]
        public virtual List<CityOrgInfo> ChildrenOrg
        {
            get { return _childrenOrg; }
            set { _childrenOrg = value; }
        }

        /// <summary>
        /// 附属组织
        /// </summary>
        [PropertyComment("附属组织")]
        public virtual List<CityOrgInfo> PertainOrg
        {
            get { return _pertainOrg; }
            set { _pertainOrg = value; }
        }

        /// <summary>
        /// 行政区划Id
        /// </summary>
        [PropertyComment("行政区划Id")]
        public virtual int CityRegionId
        {
            get { return _cityRegionId; }
            set { _cityRegionId = value; }
        }

        /// <summary>
        /// 组织类型
        /// </summary>
        [PropertyComment("组织类型")]
        public virtual OrgType OrgType
        {
            get { return _orgType; }
            set { _orgType = value; }
        }

        /// <summary>
        /// 学制年级
        /// </summary>
        [PropertyComment("学制年级")]
        public virtual SchoolingGrade SchoolingGrade
        {
            get { return _schoolingGrade; }
            set { _schoolingGrade = value; }
        }

        /// <summary>
        /// 机构
        /// </summary>
        [PropertyComment("机构")]
        public virtual List<OrgFrameworkInfo> OrgFrameworks
        {
            get { return _orgFrameworks; }
            set { _orgFrameworks = value; }
        }

        /// <summary>
        /// 学制
        /// </summary>
        [PropertyComment("学制")]
        public virtual List<SchoolingLength> SchoolingLengthes
        {
            get { return _schoolingLengthes; }
            set { _schoolingLengthes = value; }
        }

        /// <summary>
        /// 缓冲时间标志
        /// </summary>
        [PropertyComment("缓冲时间标志")]
        public virtual DateTime CacheTime
        {
            get { return _cacheTime; }
            set { _cacheTime = value; }
        }

        protected int _orgId; 
        protected string _orgName; 
        protected string _comment; 
        protected byte _status; 
        protected int _parentOrgId; 

        protected int _cityRegionId;
        protected OrgType _orgType; 
        protected SchoolingGrade _schoolingGrade;
        /// <summary>
        /// DateTime is a value type, so until it is set this holds DateTime.MinValue.
        /// </summary>
        protected DateTime _cacheTime;

        public CityOrgInfo() {}

        /// <summary>
        /// Orders by OrgId alone: an OrgId of 5 against 9 gives a negative result, and equal ids
        /// give 0 even when the names differ. Anything that is not a CityOrgInfo raises a plain
        /// Exception instead of returning a value. That includes null, because null fails the is
        /// test.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is CityOrgInfo)
            {
                CityOrgInfo orgInfo = obj as CityOrgInfo;
                return OrgId.CompareTo(orgInfo.OrgId);
            }
            else
                throw new Exception("Obj isn`t ApplicationRoleInfo!");
        }

        /// <summary>
        /// 获取有效的下级组织
        /// </summary>
        /// <returns></returns>
        public List<CityOrgInfo> GetEffectiveChildrenOrg()
        {
            // Builds a new list, so the caller can change the result without touching ChildrenOrg.
            // Only direct children are checked, not grandchildren, and PertainOrg is ignored. For
            // example, children with statuses 1, 0 and 1 give a two-item list holding the first
            // and third, in their original order.
            List<CityOrgInfo> list = new List<CityOrgInfo>();
            foreach (CityOrgInfo child in _childrenOrg)
            {
                if (child.Status == 1)
                {
                    list.Add(child);
                }
            }
            return list;
        }

        /// <summary>
        /// The four lists start empty and their setters can replace them. GetEffectiveChildrenOrg
        /// iterates whatever _childrenOrg holds at the time of the call.
        /// </summary>
        protected List<CityOrgInfo> _childrenOrg = new List<CityOrgInfo>();
        protected List<CityOrgInfo> _pertainOrg = new List<CityOrgInfo>();
        protected List<OrgFrameworkInfo> _orgFrameworks = new List<OrgFrameworkInfo>();
        protected List<SchoolingLength> _schoolingLengthes = new List<SchoolingLength>();
    }
}
