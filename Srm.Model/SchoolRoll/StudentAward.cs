/*
 * One award given to a student: name, reason, optional amount of money, document number, month,
 * awarding body, level and type codes, and the student. AwardLevelName and AwardTypeName read
 * their names straight from the linked code objects. They therefore change when those objects
 * change and are null when no object is linked.
 */
using System;

using DataCode=Srm.Model.DataCode;

using Gxi.Attribute;

namespace Srm.Model.SchoolRoll{
	/// <summary>
	///  奖励信息
	/// </summary>
	[Serializable]
	[ClassCommentAttribute("奖励信息")]
	public class StudentAward
	{
		public StudentAward()
		{}




		protected int _awardId;
		/// <summary>
		///  奖励Id
		/// </summary>	
		[PropertyCommentAttribute("奖励Id")]
		public virtual int AwardId{
			get{return _awardId;}
			set{_awardId=value;}
		 }		
		protected string _awardName;
		/// <summary>
		///  奖励名称
		/// </summary>	
		[PropertyCommentAttribute("奖励名称")]
		public virtual string AwardName{
			get{return _awardName;}
			set{_awardName=value;}
		 }		
		protected string _awardReason;
		/// <summary>
		///  奖励原因
		/// </summary>	
		[PropertyCommentAttribute("奖励原因")]
		public virtual string AwardReason{
			get{return _awardReason;}
			set{_awardReason=value;}
		 }		
		/// <summary>
		/// Nullable, so an award with no money keeps null, which is distinct from an amount of 0.
		/// </summary>
		protected int? _awardMoney;
		/// <summary>
		///  奖励金额
		/// </summary>	
		[PropertyCommentAttribute("奖励金额")]
		public virtual int? AwardMoney{
			get{return _awardMoney;}
			set{_awardMoney=value;}
		 }		
		protected string _awardFileNo;
		/// <summary>
		///  奖励文号
		/// </summary>	
		[PropertyCommentAttribute("奖励文号")]
		public virtual string AwardFileNo{
			get{return _awardFileNo;}
			set{_awardFileNo=value;}
		 }		
		/// <summary>
		/// AwardTime is text, not a date, and nothing here checks its form.
		/// </summary>
		protected string _awardTime;
		/// <summary>
		///  奖励年月
		/// </summary>	
		[PropertyCommentAttribute("奖励年月")]
		public virtual string AwardTime{
			get{return _awardTime;}
			set{_awardTime=value;}
		 }		
		protected string _awardUnit;
		/// <summary>
		///  颁奖单位
		/// </summary>	
		[PropertyCommentAttribute("颁奖单位")]
		public virtual string AwardUnit{
			get{return _awardUnit;}
			set{_awardUnit=value;}
		 }		
		protected DataCode.AwardLevel _awardLevel;
		/// <summary>
		///  奖励级别码
		/// </summary>	
		[PropertyCommentAttribute("奖励级别码")]
		public virtual DataCode.AwardLevel AwardLevel{
			get{ return _awardLevel;}
			set{ _awardLevel=value;}
		 }
		protected DataCode.AwardType _awardType;
		/// <summary>
		///  获奖类别码
		/// </summary>	
		[PropertyCommentAttribute("获奖类别码")]
		public virtual DataCode.AwardType AwardType{
			get{ return _awardType;}
			set{ _awardType=value;}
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
		/// <summary>
		///  奖励级别名称
		/// </summary>	
		[PropertyCommentAttribute("奖励级别名称")]
		public virtual string AwardLevelName{
			// Derived and read-only: if AwardLevel is set, its CodeName is returned; if no
			// AwardLevel is linked, this returns null rather than throwing.
			get{ if(_awardLevel != null) return _awardLevel.CodeName;else return null;}
		}
		/// <summary>
		///  获奖类别码
		/// </summary>	
		[PropertyCommentAttribute("获奖类别码")]
		public virtual string AwardTypeName{
			// Follows the same pattern for the type, returning AwardType.CodeName, or null when
			// AwardType is null.
			get{ if(_awardType != null) return _awardType.CodeName; else return null; }
		}		

	}
}
