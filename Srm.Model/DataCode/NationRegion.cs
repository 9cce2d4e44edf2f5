/*
 * Represents one administrative region as a tree node: its code and name, the parent's code as a
 * plain string, and a list of child regions. The parent link is a code rather than an object, so
 * moving up the tree needs a lookup by code, while moving down follows Children directly.
 */
using System.Collections.Generic;
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    [ClassComment("全国行政区划")]
    public class NationRegion
    {
        #region Member Variables

        protected string _regionCode;
        protected string _codeName;
        protected string _parentRegionCode;
        /// <summary>
        /// Starts empty so a new region can take children without a null check. The setter can
        /// still replace it with any list, including null.
        /// </summary>
        protected IList<NationRegion> _children = new List<NationRegion>();

        #endregion

        #region Constructors

        public NationRegion() { }

        /// <summary>
        /// Sets only the code and leaves the name and the parent code null.
        /// </summary>
        public NationRegion(string regionCode)
        {
            this._regionCode = regionCode;
        }

        #endregion

        #region Public Properties

        [PropertyComment("行政区划码")]
        public virtual string RegionCode
        {
            get { return _regionCode; }
            set { _regionCode = value; }
        }

        [PropertyComment("名称")]
        public virtual string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }

        [PropertyComment("上级行政区划")]
        public virtual string ParentRegionCode
        {
            get { return _parentRegionCode; }
            set { _parentRegionCode = value; }
        }

        [PropertyComment("下级行政区划")]
        public virtual IList<NationRegion> Children
        {
            get { return _children; }
            set { _children = value; }
        }

        #endregion

    }
}
