/*
 * Copies a NationRegion entity into a serializable transfer object keyed by region code rather
 * than by a numeric id. When cascade is true, the constructor adds a NationRegionInfo for every
 * direct child, each built with cascade false, so only one level of the hierarchy is copied. The
 * parameterless constructor leaves everything at its default.
 */
using System;
using System.Collections.Generic;
using Gxi.Attribute;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.DataCode
{
    /// <summary>
    /// 全国行政区划
    /// </summary>
    [Serializable]
    [ClassComment("全国行政区划")]
    public class NationRegionInfo
    {
        #region Fields  
        protected string _regionCode;
        protected string _codeName;
        protected string _parentRegionCode;
        /// <summary>
        /// Set at creation, so Children is never null. It has no setter, so callers change children
        /// through the returned list.
        /// </summary>
        protected List<NationRegionInfo> _children = new List<NationRegionInfo>();
        #endregion

        #region Properties
        /// <summary>
        /// 行政区划码
        /// </summary>
        [PropertyComment("行政区划码")]
        public virtual string RegionCode
        {
            get { return _regionCode; }
            set { _regionCode = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [PropertyComment("名称")]
        public virtual string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }

        /// <summary>
        /// 上级行政区划码
        /// </summary>
        [PropertyComment("上级行政区划码")]
        public virtual string ParentRegionCode
        {
            get { return _parentRegionCode; }
            set { _parentRegionCode = value; }
        }

        /// <summary>
        /// 下级行政区划
        /// </summary>
        [PropertyComment("下级行政区划")]
        public virtual List<NationRegionInfo> Children
        {
            get { return _children; }
        }
        #endregion

        public NationRegionInfo()
        { }
        public NationRegionInfo(NationRegion nationRegion, bool cascade)
        {
            _regionCode = nationRegion.RegionCode;
            _codeName = nationRegion.CodeName;
            // Copied as is, so a top-level region keeps whatever parent code the entity holds,
            // including null.
            _parentRegionCode = nationRegion.ParentRegionCode;
            if (cascade)
            {
                foreach (NationRegion child in nationRegion.Children)
                {
                    _children.Add(new NationRegionInfo(child, false));
                }
            }
        }
    }
}
