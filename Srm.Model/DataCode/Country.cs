/*
 * Country code table entry: CountryCode is the key and CodeName is the display text. The second
 * constructor sets both; the empty one leaves both null for later assignment.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  国家
	/// </summary>
	[ClassCommentAttribute("国家")]
	public class Country
	{
		public Country(){}
		
		public Country(string countryCode, string codeName)
		{
			_countryCode = countryCode;
			_codeName = codeName;
		}



		protected string _countryCode;
		/// <summary>
		///  国别码
		/// </summary>	
		[PropertyCommentAttribute("国别码",IsKey=true)]
		public virtual string CountryCode{
			get{return _countryCode;}
			set{_countryCode=value;}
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
