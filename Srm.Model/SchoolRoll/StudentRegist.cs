/*
 * One registration record for a student. It holds whether the student registered, why and in which
 * school year and term they did not register on time, and when they made up the registration. It
 * also holds the school as an id and the student as an object.
 */
using System;

using DataCode=Srm.Model.DataCode;

using Gxi.Attribute;

namespace Srm.Model.SchoolRoll{
	/// <summary>
	///  注册信息
	/// </summary>
	[Serializable]
	[ClassCommentAttribute("注册信息")]
	public class StudentRegist
	{
		public StudentRegist()
		{}




		protected int _registerId;
		/// <summary>
		///  注册Id
		/// </summary>	
		[PropertyCommentAttribute("注册Id")]
		public virtual int RegisterId{
			get{return _registerId;}
			set{_registerId=value;}
		 }		
		/// <summary>
		/// The nullable bool gives three states: true, false, and null when no status is recorded.
		/// </summary>
		protected bool? _registerStatus;
		/// <summary>
		///  注册状况
		/// </summary>	
		[PropertyCommentAttribute("注册状况")]
		public virtual bool? RegisterStatus{
			get{return _registerStatus;}
			set{_registerStatus=value;}
		 }		
		protected string _unregisterReason;
		/// <summary>
		///  未按时注册原因
		/// </summary>	
		[PropertyCommentAttribute("未按时注册原因")]
		public virtual string UnregisterReason{
			get{return _unregisterReason;}
			set{_unregisterReason=value;}
		 }		
		protected string _unregisterYear;
		/// <summary>
		///  未按时注册学年
		/// </summary>	
		[PropertyCommentAttribute("未按时注册学年")]
		public virtual string UnregisterYear{
			get{return _unregisterYear;}
			set{_unregisterYear=value;}
		 }		
		/// <summary>
		/// Null until a make-up registration date is recorded.
		/// </summary>
		protected DateTime? _registerPatchDate;
		/// <summary>
		///  补注册日期
		/// </summary>	
		[PropertyCommentAttribute("补注册日期")]
		public virtual DateTime? RegisterPatchDate{
			get{return _registerPatchDate;}
			set{_registerPatchDate=value;}
		 }		
		protected DataCode.Term _termUnregister;
		/// <summary>
		///  未按时注册学期码
		/// </summary>	
		[PropertyCommentAttribute("未按时注册学期码")]
		public virtual DataCode.Term TermUnregister{
			get{ return _termUnregister;}
			set{ _termUnregister=value;}
		 }
		/// <summary>
		/// School holds a plain int id rather than an organization object, so no lookup happens
		/// here and its value is 0 until set.
		/// </summary>
		protected int _school;
		/// <summary>
		///  组织
		/// </summary>	
		[PropertyCommentAttribute("组织")]
		public virtual int School{
			get{ return _school;}
			set{ _school=value;}
		 }
		protected Student _student;
		/// <summary>
		///  学生
		/// </summary>	
		[PropertyCommentAttribute("学生")]
		public virtual Student Student{
			get{ return _student;}
			set{ _student=value;}
		 }		

	}
}
