/*
 * A code table entry that pairs a location-type code, marked as the key, with its display name.
 * The two-argument constructor fills both at once; the empty one leaves both null.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  所在地类别
	/// </summary>
	[ClassCommentAttribute("所在地类别")]
	public class AreaType
	{
		public AreaType(){}
		
		public AreaType(string areaTypeCode, string codeName)
		{
			_areaTypeCode = areaTypeCode;
			_codeName = codeName;
		}



		protected string _areaTypeCode;
		/// <summary>
		///  所在地类别码
		/// </summary>	
		[PropertyCommentAttribute("所在地类别码",IsKey=true)]
		public virtual string AreaTypeCode{
			get{return _areaTypeCode;}
			set{_areaTypeCode=value;}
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
		
	}
}
