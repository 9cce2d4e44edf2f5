/*
 * Carries one school registration application for a student from outside: the student's id,
 * number, name, sex and birthday, plus the organization id, the account that applied, and the
 * application time. All values are plain serializable fields with no checks.
 */
using System;




namespace Srm.Model.DTO.SchoolRoll{
	/// <summary>
	///  外部学生校籍申请信息
	/// </summary>
	[Serializable]
	public class OutsideStudentApply
	{
		public OutsideStudentApply()
		{}



		protected string _studentId;
		/// <summary>
		///  学生Id
		/// </summary>	
		public string StudentId{
			get{return _studentId;}
			set{_studentId=value;}
		 }		
		protected string _studentCode;
		/// <summary>
		///  学生学号
		/// </summary>	
		public string StudentCode{
			get{return _studentCode;}
			set{_studentCode=value;}
		 }		
		protected string _studentName;
		/// <summary>
		///  学生姓名
		/// </summary>	
		public string StudentName{
			get{return _studentName;}
			set{_studentName=value;}
		 }		
		protected string _sex;
		/// <summary>
		///  性别
		/// </summary>	
		public string Sex{
			get{return _sex;}
			set{_sex=value;}
		 }		
		/// <summary>
		/// Birthday is nullable, so an unknown date is kept as null. ApplyDateTime is not nullable
		/// and reads DateTime.MinValue until it is set.
		/// </summary>
		protected DateTime? _birthday;
		/// <summary>
		///  出生年月
		/// </summary>	
		public DateTime? Birthday{
			get{return _birthday;}
			set{_birthday=value;}
		 }		
		protected int _orgId;
		/// <summary>
		///  组织Id
		/// </summary>	
		public int OrgId{
			get{return _orgId;}
			set{_orgId=value;}
		 }		
		/// <summary>
		/// Only the account properties are virtual, so a subclass can override those while the
		/// other members stay fixed.
		/// </summary>
		protected int _accountId;
		/// <summary>
		///  帐号Id
		/// </summary>	
		public virtual int AccountId{
			get{return _accountId;}
			set{_accountId=value;}
		 }		
		protected string _accountUserName;
		/// <summary>
		///  用户名
		/// </summary>	
		public virtual string AccountUserName{
			get{return _accountUserName;}
			set{_accountUserName=value;}
		 }		
		protected string _accountName;
		/// <summary>
		///  帐号名
		/// </summary>	
		public virtual string AccountName{
			get{return _accountName;}
			set{_accountName=value;}
		 }		
		protected DateTime _applyDateTime;
		/// <summary>
		///  申请日期
		/// </summary>	
		public DateTime ApplyDateTime{
			get{return _applyDateTime;}
			set{_applyDateTime=value;}
		 }		

	}
}
