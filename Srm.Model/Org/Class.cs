/*
 * A school class record holding identifiers, names, an honour title, the founding month, head
 * teacher and monitor references, a virtual-class flag and a status, linked to its class type,
 * city organization and grade. ClassId has no setter, so the id can only be fixed at construction;
 * the empty constructor leaves it 0. Every other property is a plain field with no checks or
 * derived values.
 */
using DataCode=Srm.Model.DataCode;

using Gxi.Attribute;

namespace Srm.Model.Org{
	/// <summary>
	///  班级
	/// </summary>
	[ClassCommentAttribute("班级")]
	public class Class
	{
		public Class()
		{}

		/// <summary>
		/// Gives an instance its id, the only public way to set it; every other field stays null, 0
		/// or false.
		/// </summary>
		public Class(int classId)
		{
			_classId = classId;
		}


		protected int _classId;
		/// <summary>
		///  班级Id
		/// </summary>	
		[PropertyCommentAttribute("班级Id")]
		public virtual int ClassId{
			get{return _classId;}
		 }		
		protected string _classCode;
		/// <summary>
		///  班级编号
		/// </summary>	
		[PropertyCommentAttribute("班级编号")]
		public virtual string ClassCode{
			get{return _classCode;}
			set{_classCode=value;}
		 }		
		protected string _className;
		/// <summary>
		///  班级名称
		/// </summary>	
		[PropertyCommentAttribute("班级名称")]
		public virtual string ClassName{
			get{return _className;}
			set{_className=value;}
		 }		
		/// <summary>
		/// ClassNo is a byte, so its values run from 0 to 255 and a larger number will not fit.
		/// </summary>
		protected byte _classNo;
		[PropertyCommentAttribute("")]
		public virtual byte ClassNo{
			get{return _classNo;}
			set{_classNo=value;}
		 }		
		protected string _innerClassCode;
		/// <summary>
		///  内部编号
		/// </summary>	
		[PropertyCommentAttribute("内部编号")]
		public virtual string InnerClassCode{
			get{return _innerClassCode;}
			set{_innerClassCode=value;}
		 }		
		protected string _innerClassName;
		/// <summary>
		///  内部名称
		/// </summary>	
		[PropertyCommentAttribute("内部名称")]
		public virtual string InnerClassName{
			get{return _innerClassName;}
			set{_innerClassName=value;}
		 }		
		protected string _classGloryName;
		/// <summary>
		///  班级荣誉称号
		/// </summary>	
		[PropertyCommentAttribute("班级荣誉称号")]
		public virtual string ClassGloryName{
			get{return _classGloryName;}
			set{_classGloryName=value;}
		 }		
		/// <summary>
		/// CreatedTime is text, not a date, so its format is whatever the writer stores and nothing
		/// here parses it.
		/// </summary>
		protected string _createdTime;
		/// <summary>
		///  建班年月
		/// </summary>	
		[PropertyCommentAttribute("建班年月")]
		public virtual string CreatedTime{
			get{return _createdTime;}
			set{_createdTime=value;}
		 }		
		/// <summary>
		/// ClassDirector and ClassMaster hold codes as strings rather than object links, so neither
		/// is checked against any staff or student record here.
		/// </summary>
		protected string _classDirector;
		/// <summary>
		///  班主任职工代号
		/// </summary>	
		[PropertyCommentAttribute("班主任职工代号")]
		public virtual string ClassDirector{
			get{return _classDirector;}
			set{_classDirector=value;}
		 }		
		protected string _classMaster;
		/// <summary>
		///  班长学号
		/// </summary>	
		[PropertyCommentAttribute("班长学号")]
		public virtual string ClassMaster{
			get{return _classMaster;}
			set{_classMaster=value;}
		 }		
		protected bool _isVirtual;
		/// <summary>
		///  是否虚拟班级
		/// </summary>	
		[PropertyCommentAttribute("是否虚拟班级")]
		public virtual bool IsVirtual{
			get{return _isVirtual;}
			set{_isVirtual=value;}
		 }		
		/// <summary>
		/// Status is a raw byte with no meaning assigned in this class, and a new instance holds 0.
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
		protected DataCode.ClassType _classType;
		/// <summary>
		///  班级类型
		/// </summary>	
		[PropertyCommentAttribute("班级类型")]
		public virtual DataCode.ClassType ClassType{
			get{ return _classType;}
			set{ _classType=value;}
		 }
		protected CityOrg _cityOrg;
		/// <summary>
		///  行政组织
		/// </summary>	
		[PropertyCommentAttribute("行政组织")]
		public virtual CityOrg CityOrg{
			get{ return _cityOrg;}
			set{ _cityOrg=value;}
		 }
		protected Grade _grade;
		/// <summary>
		///  年级
		/// </summary>	
		[PropertyCommentAttribute("年级")]
		public virtual Grade Grade{
			get{ return _grade;}
			set{ _grade=value;}
		 }		
		
	}
}
