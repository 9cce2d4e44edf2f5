/*
 * Political affiliation code table entry: the code is the key and CodeName is the display text.
 * Both constructors only assign fields, so no value is trimmed, checked or looked up.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  政治面貌
	/// </summary>
	[ClassCommentAttribute("政治面貌")]
	public class PoliticalStatus
	{
		public PoliticalStatus(){}
		
		public PoliticalStatus(string politicalStatusCode, string codeName)
		{
			_politicalStatusCode = politicalStatusCode;
			_codeName = codeName;
		}



		protected string _politicalStatusCode;
		/// <summary>
		///  政治面貌码
		/// </summary>	
		[PropertyCommentAttribute("政治面貌码",IsKey=true)]
		public virtual string PoliticalStatusCode{
			get{return _politicalStatusCode;}
			set{_politicalStatusCode=value;}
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
