/*
 * Marital status code table entry with the code marked as the key and a display name. Values are
 * stored as given, so a null or empty code is not rejected here.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  婚姻状况
	/// </summary>
	[ClassCommentAttribute("婚姻状况")]
	public class MarriageStatus
	{
		public MarriageStatus(){}
		
		public MarriageStatus(string marriageStatusCode, string codeName)
		{
			_marriageStatusCode = marriageStatusCode;
			_codeName = codeName;
		}



		protected string _marriageStatusCode;
		/// <summary>
		///  婚姻状况码
		/// </summary>	
		[PropertyCommentAttribute("婚姻状况码",IsKey=true)]
		public virtual string MarriageStatusCode{
			get{return _marriageStatusCode;}
			set{_marriageStatusCode=value;}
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
