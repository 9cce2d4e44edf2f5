/*
 * Links an account to the scope it may work in by pairing a schooling-length code and a city
 * organization with the Account. Each link is a plain reference in a protected field that a
 * derived class can reach.
 */
using DataCode=Srm.Model.DataCode;
using Org=Srm.Model.Org;

using Gxi.Attribute;

namespace Srm.Model.Authority{
	/// <summary>
	///  帐号范围
	/// </summary>
	[ClassCommentAttribute("帐号范围")]
	public class AccountScope
	{
		public AccountScope()
		{}




		/// <summary>
		/// ScopeId has no setter, so outside code can only read it. It stays 0 unless a derived
		/// class writes this protected field.
		/// </summary>
		protected int _scopeId;
		/// <summary>
		///  范围Id
		/// </summary>	
		[PropertyCommentAttribute("范围Id")]
		public virtual int ScopeId{
			get{return _scopeId;}
		 }

		protected DataCode.SchoolingLength _schoolingLength;
		/// <summary>
		///  学制类型
		/// </summary>	
		[PropertyCommentAttribute("学制类型")]
		public virtual DataCode.SchoolingLength SchoolingLength{
			get{ return _schoolingLength;}
			set{ _schoolingLength=value;}
		 }
		protected Org.CityOrg _cityOrg;
		/// <summary>
		///  行政组织
		/// </summary>	
		[PropertyCommentAttribute("行政组织")]
		public virtual Org.CityOrg CityOrg{
			get{ return _cityOrg;}
			set{ _cityOrg=value;}
		 }
		protected Account _account;
		/// <summary>
		///  帐号
		/// </summary>	
		[PropertyCommentAttribute("帐号")]
		public virtual Account Account{
			get{ return _account;}
			set{ _account=value;}
		 }		

	}
}
