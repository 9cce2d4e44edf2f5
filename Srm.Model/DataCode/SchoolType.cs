/*
 * School type code table entry: the string code is the key and CodeName is its display text. The
 * second constructor sets both in one step; the empty one leaves them null until set.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  学校类别
	/// </summary>
	[ClassCommentAttribute("学校类别")]
	public class SchoolType
	{
		public SchoolType(){}
		
		public SchoolType(string schoolTypeCode, string codeName)
		{
			_schoolTypeCode = schoolTypeCode;
			_codeName = codeName;
		}



		protected string _schoolTypeCode;
		/// <summary>
		///  学校类别码
		/// </summary>	
		[PropertyCommentAttribute("学校类别码",IsKey=true)]
		public virtual string SchoolTypeCode{
			get{return _schoolTypeCode;}
			set{_schoolTypeCode=value;}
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
