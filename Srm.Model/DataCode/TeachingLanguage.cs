/*
 * Teaching language type code table entry: TeachingLanguageCode is the key and CodeName is the
 * text shown. Both constructors only assign fields, so null or empty codes pass through unchanged.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  教学语种类别
	/// </summary>
	[ClassCommentAttribute("教学语种类别")]
	public class TeachingLanguage
	{
		public TeachingLanguage(){}
		
		public TeachingLanguage(string teachingLanguageCode, string codeName)
		{
			_teachingLanguageCode = teachingLanguageCode;
			_codeName = codeName;
		}



		protected string _teachingLanguageCode;
		/// <summary>
		///  教学语种类别码
		/// </summary>	
		[PropertyCommentAttribute("教学语种类别码",IsKey=true)]
		public virtual string TeachingLanguageCode{
			get{return _teachingLanguageCode;}
			set{_teachingLanguageCode=value;}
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
