/*
 * Carries the same module data as the ApplicationModule entity in transfer form: id, name, status
 * byte, and an ApplicationKindInfo in place of the entity kind. No value is checked.
 */
using Gxi.Attribute;

namespace Srm.Model.DTO.Authority{
	/// <summary>
	///  应用模块
	/// </summary>
	[ClassCommentAttribute("应用模块")]
	public class ApplicationModuleInfo
	{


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
		protected byte _status;
		/// <summary>
		///  状态
		/// </summary>	
		[PropertyCommentAttribute("状态")]
		public virtual byte Status{
			get{return _status;}
			set{_status=value;}
		 }		
		/// <summary>
		/// ApplicationKind starts null and stays null until it is set; nothing here builds it from
		/// ModuleId.
		/// </summary>
		protected ApplicationKindInfo _applicationKind;
		/// <summary>
		///  应用分类
		/// </summary>	
		[PropertyCommentAttribute("应用分类")]
		public virtual ApplicationKindInfo ApplicationKind{
			get{ return _applicationKind;}
			set{ _applicationKind=value;}
		 }

		public ApplicationModuleInfo(){}
	}
}
