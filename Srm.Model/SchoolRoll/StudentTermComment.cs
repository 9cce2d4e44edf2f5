/*
 * One teacher's comment on a student for one term, holding the text, the school year as a string
 * and the Term code object, linked to the Student. No rule here ties SchoolYear and Term together,
 * so a caller must keep them consistent.
 */
using System;

using DataCode=Srm.Model.DataCode;

using Gxi.Attribute;

namespace Srm.Model.SchoolRoll{
	/// <summary>
	///  老师每学期对学生的评语
	/// </summary>
	[Serializable]
	[ClassCommentAttribute("老师每学期对学生的评语")]
	public class StudentTermComment
	{
		public StudentTermComment()
		{}



		protected int _commentId;
		/// <summary>
		///  评语Id
		/// </summary>	
		[PropertyCommentAttribute("评语Id")]
		public virtual int CommentId{
			get{return _commentId;}
			set{_commentId=value;}
		 }		
		protected string _schoolYear;
		/// <summary>
		///  学年
		/// </summary>	
		[PropertyCommentAttribute("学年")]
		public virtual string SchoolYear{
			get{return _schoolYear;}
			set{_schoolYear=value;}
		 }		
		/// <summary>
		/// Comment is free text with no length or null check.
		/// </summary>
		protected string _comment;
		/// <summary>
		///  评语
		/// </summary>	
		[PropertyCommentAttribute("评语")]
		public virtual string Comment{
			get{return _comment;}
			set{_comment=value;}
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
		protected DataCode.Term _term;
		/// <summary>
		///  学期
		/// </summary>	
		[PropertyCommentAttribute("学期")]
		public virtual DataCode.Term Term{
			get{ return _term;}
			set{ _term=value;}
		 }		

	}
}
