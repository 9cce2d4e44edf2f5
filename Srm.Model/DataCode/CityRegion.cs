/*
 * One node in a tree of city administrative regions. Each region knows its parent only by id but
 * holds its children as objects. Walking up therefore needs a lookup, while walking down follows
 * ChildrenCityRegion directly.
 */
using System.Collections.Generic;

using DataCode=Srm.Model.DataCode;

using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  市行政区划
	/// </summary>
	[ClassCommentAttribute("市行政区划")]
	public class CityRegion
	{
		public CityRegion()
		{}




		/// <summary>
		/// RegionId can only be read from outside; it stays 0 unless a derived class sets the
		/// field.
		/// </summary>
		protected int _regionId;
		/// <summary>
		///  行政区划Id
		/// </summary>	
		[PropertyCommentAttribute("行政区划Id")]
		public virtual int RegionId{
			get{return _regionId;}
		 }		
		protected string _regionCode;
		/// <summary>
		///  行政区划码
		/// </summary>	
		[PropertyCommentAttribute("行政区划码")]
		public virtual string RegionCode{
			get{return _regionCode;}
			set{_regionCode=value;}
		 }		
		protected string _codeName;
		/// <summary>
		///  名称
		/// </summary>	
		[PropertyCommentAttribute("名称")]
		public virtual string CodeName{
			get{return _codeName;}
			set{_codeName=value;}
		 }		
		/// <summary>
		/// Null means no parent id is stored for this region.
		/// </summary>
		protected int? _parentCityRegionId;
		/// <summary>
		///  上级行政区划
		/// </summary>	
		[PropertyCommentAttribute("上级行政区划")]
		public virtual int? ParentCityRegionId{
			get{return _parentCityRegionId;}
			set{_parentCityRegionId=value;}
		 }	
		/// <summary>
		/// Starts empty rather than null. Nothing here keeps the list in step with the children's
		/// ParentCityRegionId.
		/// </summary>
		protected IList<CityRegion> _childrenCityRegion = new List<CityRegion>();
		/// <summary>
		///  下级行政区划
		/// </summary>	
		[PropertyCommentAttribute("下级行政区划")]
		public virtual IList<CityRegion> ChildrenCityRegion{
			get{ return _childrenCityRegion;}
			set{ _childrenCityRegion=value;}
		 }			

	}
}
