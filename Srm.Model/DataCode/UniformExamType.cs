/*
 * UniformExamId holds a string, not a number. The class has only the empty constructor and no key
 * flag, so both values are set after creation.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  统考类型
	/// </summary>
	[ClassCommentAttribute("统考类型")]
	public class UniformExamType
	{
		public UniformExamType()
		{}




		protected string _uniformExamId;
		/// <summary>
		///  统考类型码
		/// </summary>	
		[PropertyCommentAttribute("统考类型码")]
		public virtual string UniformExamId{
			get{return _uniformExamId;}
			set{_uniformExamId=value;}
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
