/*
 * Models an organisational unit as a tree node. Each unit has an Id and a name, and belongs to a
 * city organisation held both as an object and as a separate OrgId. It points up through a
 * nullable parent Id and holds its children in a list. The two directions are independent: adding
 * a child to the list does not set that child's parent Id, and setting CityOrg does not update
 * OrgId, so callers keep them consistent.
 */
using System;
using System.Collections.Generic;

namespace Srm.Model.Org
{
    /// <summary>
    /// 组织机构
    /// </summary>
    [Gxi.Attribute.ClassCommentAttribute("组织机构")]
    public class OrgFramework
    {
        #region 字段

        protected int _frameworkId;
        /// <summary>
        /// 机构Id
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("机构Id")]
        public virtual int FrameworkId
        {
            get { return _frameworkId; }
            set { _frameworkId = value; }
        }

        protected string _frameworkName;
        /// <summary>
        /// 名称
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("名称")]
        public virtual string FrameworkName
        {
            get { return _frameworkName; }
            set { _frameworkName = value; }
        }

        /// <summary>
        /// Stored separately from OrgId, so the object and the Id can disagree unless both are set
        /// together.
        /// </summary>
        protected CityOrg _cityOrg;
        /// <summary>
        /// 行政组织
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("行政组织")]
        public virtual CityOrg CityOrg
        {
            get { return _cityOrg; }
            set { _cityOrg = value; }
        }

        protected int _orgId;
        /// <summary>
        /// 行政组织Id
        /// </summary>        
        [Gxi.Attribute.PropertyCommentAttribute("行政组织Id")]
        public virtual int OrgId
        {
            get { return _orgId; }
            set { _orgId = value; }
        }

        /// <summary>
        /// A null value means no parent Id is recorded for this unit.
        /// </summary>
        protected int? _parentOrgFrameworkId;
        /// <summary>
        /// 上级机构Id
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("上级机构Id")]
        public virtual System.Nullable<int> ParentOrgFrameworkId
        {
            get { return _parentOrgFrameworkId; }
            set { _parentOrgFrameworkId = value; }
        }

        /// <summary>
        /// Starts as an empty list, but the setter may swap in a different list, which leaves any
        /// earlier reference pointing at the old one.
        /// </summary>
        protected IList<OrgFramework> _childrenOrgFramework = new List<OrgFramework>();
        /// <summary>
        /// 下级机构
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("下级机构")]
        public virtual IList<OrgFramework> ChildrenOrgFramework
        {
            get { return _childrenOrgFramework; }
            set { _childrenOrgFramework = value; }
        }
        #endregion 字段
        #region 构造函数

        public OrgFramework() { }
        /// <summary>
        /// Sets only the Id, leaving name, organisation and parent unset and the children list
        /// empty.
        /// </summary>
        public OrgFramework(int frameworkId)
        {
            _frameworkId = frameworkId;
        }
        #endregion 构造函数       
    }
}
