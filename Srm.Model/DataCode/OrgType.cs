/*
 * Organization type entry whose code is a byte rather than a string. Unlike the string-coded
 * tables, its code has no key flag, and an instance made with the empty constructor holds 0.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  组织类型
	/// </summary>
	[ClassCommentAttribute("组织类型")]
	public class OrgType
	{
		public OrgType(){}
		
		public OrgType(byte orgTypeCode, string codeName)
		{
			_orgTypeCode = orgTypeCode;
			_codeName = codeName;
		}



		protected byte _orgTypeCode;
		/// <summary>
		///  组织类型编码
		/// </summary>	
		[PropertyCommentAttribute("组织类型编码")]
		public virtual byte OrgTypeCode{
			get{return _orgTypeCode;}
			set{_orgTypeCode=value;}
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
