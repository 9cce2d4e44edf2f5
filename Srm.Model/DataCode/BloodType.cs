/*
 * Blood type code table entry: the code is marked as the key and CodeName holds the display text.
 * Build one empty and set both values, or pass both to the second constructor.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  血型
	/// </summary>
	[ClassCommentAttribute("血型")]
	public class BloodType
	{
		public BloodType(){}
		
		public BloodType(string bloodTypeCode, string codeName)
		{
			_bloodTypeCode = bloodTypeCode;
			_codeName = codeName;
		}



		protected string _bloodTypeCode;
		/// <summary>
		///  血型码
		/// </summary>	
		[PropertyCommentAttribute("血型码",IsKey=true)]
		public virtual string BloodTypeCode{
			get{return _bloodTypeCode;}
			set{_bloodTypeCode=value;}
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
