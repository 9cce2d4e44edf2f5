/*
 * Occupation code table entry pairing a key code with its name. The second constructor builds one
 * in a single step; the empty one leaves both values null.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  职业
	/// </summary>
	[ClassCommentAttribute("职业")]
	public class Profession
	{
		public Profession(){}
		
		public Profession(string professionCode, string codeName)
		{
			_professionCode = professionCode;
			_codeName = codeName;
		}



		protected string _professionCode;
		/// <summary>
		///  职业码
		/// </summary>	
		[PropertyCommentAttribute("职业码",IsKey=true)]
		public virtual string ProfessionCode{
			get{return _professionCode;}
			set{_professionCode=value;}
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
