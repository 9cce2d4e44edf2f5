/*
 * Copies a CityRegion entity into a serializable transfer object carrying the region id, code,
 * name, parent id and, on request, its direct children. The copy constructor reads each scalar
 * from the entity once. When cascade is true it wraps every child in a new CityRegionInfo built
 * with cascade false, so the tree stops one level down. The parameterless constructor leaves every
 * value at its default for callers that fill the properties themselves.
 */
using System;
using System.Collections.Generic;
using Gxi.Attribute;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.DataCode
{
    /// <summary>
    /// 市行政区划
    /// </summary>
    [Serializable]
    [ClassComment("市行政区划")]
    public class CityRegionInfo
    {
        #region Fields
        protected int _regionId;
        protected string _regionCode;
        protected string _codeName;
        protected int _parentCityRegionId;
        /// <summary>
        /// Created with the object, so both constructors give a non-null list. The getter hands out
        /// this same instance, so callers add or remove children through it.
        /// </summary>
        protected List<CityRegionInfo> _childrenCityRegion = new List<CityRegionInfo>();
        #endregion

        #region Properties
        /// <summary>
        /// 行政区划Id
        /// </summary>
        [PropertyComment("行政区划Id")]
        public virtual int RegionId
        {
            get { return _regionId; }
            set { _regionId = value; }
        }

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
        /// 上级行政区划Id
        /// </summary>
        [PropertyComment("上级行政区划Id")]
        public virtual int ParentCityRegionId
        {
            get { return _parentCityRegionId; }
            set { _parentCityRegionId = value; }
        }

        /// <summary>
        /// 下级行政区划
        /// </summary>
        [PropertyComment("下级行政区划")]
        public virtual List<CityRegionInfo> ChildrenCityRegion
        {
            get { return _childrenCityRegion; }
        }
        #endregion

        public CityRegionInfo()
        { }

        public CityRegionInfo(CityRegion cityRegion, bool cascade)
        {
            _regionId = cityRegion.RegionId;
            _regionCode = cityRegion.RegionCode;
            _codeName = cityRegion.CodeName;
            // A null parent id on the entity leaves the field at 0, so a top-level region reads
            // back with ParentCityRegionId 0.
            if (cityRegion.ParentCityRegionId != null)
            {
                this._parentCityRegionId = cityRegion.ParentCityRegionId.Value;
            }
            if (cascade)
            {
                foreach (CityRegion child in cityRegion.ChildrenCityRegion)
                {
                    // Children are copied with cascade false. For a city whose districts have
                    // their own children, the districts are copied but each district's
                    // ChildrenCityRegion stays empty.
                    _childrenCityRegion.Add(new CityRegionInfo(child, false));
                }
            }
        }
    }
}
