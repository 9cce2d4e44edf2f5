/*
 * Describes an administrative organisation. It holds an id, name, status, comment, nullable parent
 * id, region id, type and grade. It also holds four lists: child organisations, pertaining
 * organisations, frameworks and schooling lengths. Each list starts empty. Three of them can be
 * replaced through setters, while SchoolingLengthes has only a getter and is never null. The
 * parent and the region are plain ids, but the children are held as objects.
 */
using System.Collections.Generic;
using Gxi.Attribute;
using Srm.Model.Authority;
using Srm.Model.DataCode;

namespace Srm.Model.Org
{
    /// <summary>
    /// 行政组织
    /// </summary>
    [ClassComment("行政组织")]
    public class CityOrg
    {
        #region Fields  
        /// <summary>
        /// 0 unless it is set, or passed to the CityOrg(int) constructor.
        /// </summary>
        protected int _orgId;
        protected string _orgName;
        protected string _comment;
        /// <summary>
        /// A byte whose values are not interpreted anywhere in this class.
        /// </summary>
        protected byte _status;
        /// <summary>
        /// Null marks a top-level organisation.
        /// </summary>
        protected int? _parentOrgId;
        /// <summary>
        /// A plain int, so 0 cannot be told apart from "no region". The parent id is nullable
        /// instead.
        /// </summary>
        protected int _cityRegionId;
        /// <summary>
        /// Both this and the grade reference are null until they are assigned.
        /// </summary>
        protected OrgType _orgType;
        protected SchoolingGrade _schoolingGrade;
        /// <summary>
        /// Adding a child here does not set that child's ParentOrgId, and the reverse also holds,
        /// so the two must be kept consistent by hand.
        /// </summary>
        protected IList<CityOrg> _childrenOrg = new List<CityOrg>();
        /// <summary>
        /// Separate from ChildrenOrg. Nothing here links the two lists.
        /// </summary>
        protected IList<CityOrg> _pertainOrg = new List<CityOrg>();
        protected IList<OrgFramework> _orgFrameworks = new List<OrgFramework>();
        /// <summary>
        /// Contains and Remove on this list use SchoolingLength.Equals. For example, Remove(new
        /// SchoolingLength(3, null, 0, 0)) removes the first entry with code 3, whatever its name.
        /// </summary>
        protected IList<SchoolingLength> _schoolingLengthes = new List<SchoolingLength>();
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves the id at 0, the references null and the lists empty.
        /// </summary>
        public CityOrg()
        { }

        /// <summary>
        /// Sets only the id, giving a reference stub. The name, type and lists stay at their
        /// defaults.
        /// </summary>
        public CityOrg(int orgId)
        {
            _orgId = orgId;
        }
        #endregion

        #region Properties 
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
        public virtual int? ParentOrgId
        {
            get { return _parentOrgId; }
            set { _parentOrgId = value; }
        }

        /// <summary>
        /// 下级组织
        /// </summary>
        [PropertyComment("下级组织")]
        public virtual IList<CityOrg> ChildrenOrg
        {
            // Settable, so the initial empty list can be replaced, including with null.
            get { return _childrenOrg; }
            set { _childrenOrg = value; }
        }

        /// <summary>
        /// 附属组织
        /// </summary>
        [PropertyComment("附属组织")]
        public virtual IList<CityOrg> PertainOrg
        {
            get { return _pertainOrg; }
            // Setting null here makes a later PertainOrg.Add throw.
            set { _pertainOrg = value; }
        }

        /// <summary>
        /// 行政区划
        /// </summary>
        [PropertyComment("行政区划")]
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
        public virtual IList<OrgFramework> OrgFrameworks
        {
            get { return _orgFrameworks; }
            // Like PertainOrg, this can replace the initial list with null.
            set { _orgFrameworks = value; }

        }

        /// <summary>
        /// 学制
        /// </summary>
        [PropertyComment("学制")]
        public virtual IList<SchoolingLength> SchoolingLengthes
        {
            // Getter only, so changes must be made to the existing list in place.
            get { return _schoolingLengthes; }
        }
        
        
        #endregion
    }
}
