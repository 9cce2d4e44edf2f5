/*
 * Holds one application module: its numeric id, its display name, a status byte and the
 * ApplicationKind it belongs to. All of these are overridable properties with no checks, so any
 * value, including null or 0, is stored as given.
 */
using DataCode=Srm.Model.DataCode;

using Gxi.Attribute;

namespace Srm.Model.Authority{
	/// <summary>
	///  应用模块
	/// </summary>
	[ClassCommentAttribute("应用模块")]
	public class ApplicationModule
	{
		public ApplicationModule()
		{}




		protected int _moduleId;
		/// <summary>
		///  模块Id
		/// </summary>	
		[PropertyCommentAttribute("模块Id")]
		public virtual int ModuleId{
			get{return _moduleId;}
			set{_moduleId=value;}
		 }		
		protected string _moduleName;
		/// <summary>
		///  模块名称
		/// </summary>	
		[PropertyCommentAttribute("模块名称")]
		public virtual string ModuleName{
			get{return _moduleName;}
			set{_moduleName=value;}
		 }		
		/// <summary>
		/// Status is a raw byte that this class gives no meaning to, and any value from 0 to 255 is
		/// accepted.
		/// </summary>
		protected byte _status;
		/// <summary>
		///  状态
		/// </summary>	
		[PropertyCommentAttribute("状态")]
		public virtual byte Status{
			get{return _status;}
			set{_status=value;}
		 }		
		protected ApplicationKind _applicationKind;
		/// <summary>
		///  应用分类
		/// </summary>	
		[PropertyCommentAttribute("应用分类")]
		public virtual ApplicationKind ApplicationKind{
			get{ return _applicationKind;}
			set{ _applicationKind=value;}
		 }		

	}
}
