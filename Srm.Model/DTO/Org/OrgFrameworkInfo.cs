/*
 * Carries one org framework node as a DTO in a tree. The parent is given as a nullable id and the
 * children as a list of nodes. The child list starts empty and has a setter, so it can be replaced
 * outright, including with null, which would make a later ChildrenOrgFramework.Add throw. The
 * owning organisation is given as CityOrgId only.
 */
using System;
using System.Collections.Generic;
using Gxi.Attribute;
using Srm.Model.Org;

namespace Srm.Model.DTO.Org
{
    /// <summary>
    /// 组织机构
    /// </summary>
    [Serializable]
    [ClassComment("组织机构")]
    public class OrgFrameworkInfo
    {
        #region Fields  
        protected int _frameworkId;
        protected string _frameworkName;
        /// <summary>
        /// Plain id with no navigation to the CityOrg.
        /// </summary>
        protected int _cityOrgId;
        /// <summary>
        /// Null means no parent. CityRegionInfo uses 0 for the same purpose.
        /// </summary>
        protected int? _parentOrgFrameworkId;
        /// <summary>
        /// Filling this list does not set ParentOrgFrameworkId on the children, so each child's
        /// parent id has to be kept in step by hand.
        /// </summary>
        protected List<OrgFrameworkInfo> _childrenOrgFramework = new List<OrgFrameworkInfo>();
        #endregion

        public OrgFrameworkInfo()
        { }

        #region Properties
        /// <summary>
        /// 机构Id
        /// </summary>
        [PropertyComment("机构Id")]
        public virtual int FrameworkId
        {
            get { return _frameworkId; }
            set { _frameworkId = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [PropertyComment("名称")]
        public virtual string FrameworkName
        {
            get { return _frameworkName; }
            set { _frameworkName = value; }
        }

        /// <summary>
        /// 行政组织
        /// </summary>
        [PropertyComment("行政组织")]
        public virtual int CityOrgId
        {
            get { return _cityOrgId; }
            set { _cityOrgId = value; }
        }

        /// <summary>
        /// 上级机构Id
        /// </summary>
        [PropertyComment("上级机构Id")]
        public virtual int? ParentOrgFrameworkId
        {
            get { return _parentOrgFrameworkId; }
            set { _parentOrgFrameworkId = value; }
        }

        /// <summary>
        /// 下级机构
        /// </summary>
        [PropertyComment("下级机构")]
        public virtual List<OrgFrameworkInfo> ChildrenOrgFramework
        {
            get { return _childrenOrgFramework; }
            // Assigning here drops the initial empty list.
            set { _childrenOrgFramework = value; }
        } 
        #endregion
    }
}
