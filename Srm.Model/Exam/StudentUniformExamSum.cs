/*
 * Stores one student's total result for one unified exam, linking the Student and UniformExam
 * objects to a result kind and a total kept as text.
 */
using System;

using SchoolRoll=Srm.Model.SchoolRoll;

using Gxi.Attribute;

namespace Srm.Model.Exam{
	/// <summary>
	///	记录学生统考的总分
	/// </summary>
	[Serializable]
	[ClassCommentAttribute("记录学生统考的总分")]
	public class StudentUniformExamSum 
	{
		public StudentUniformExamSum()
		{}



		/// <summary>
		/// UniformSumId has no setter, so it reads 0 unless a derived class writes the field.
		/// </summary>
		protected int _uniformSumId;
		/// <summary>
		///  总分Id
		/// </summary>
		[PropertyCommentAttribute("总分Id")]
		public virtual int UniformSumId
		{
			get{return _uniformSumId;}
		}		
		
		protected byte _examResultType;
		/// <summary>
		///  成绩类型：分数成绩(1),级别成绩(2),合格成绩(3)
		/// </summary>
		[PropertyCommentAttribute("成绩类型：分数成绩(1),级别成绩(2),合格成绩(3)")]
		public virtual byte ExamResultType
		{
			get{return _examResultType;}
			set{_examResultType=value;}
		}		
		
		/// <summary>
		/// A string can hold a numeric score, a level or a pass mark alike, matching the three
		/// ExamResultType values. Check that the type is 1 before parsing this as a number, for
		/// example "87.5".
		/// </summary>
		protected string _sumValue;
		/// <summary>
		///  总分
		/// </summary>
		[PropertyCommentAttribute("总分")]
		public virtual string SumValue
		{
			get{return _sumValue;}
			set{_sumValue=value;}
		}		
		
		protected UniformExam _uniformExam;
		[PropertyCommentAttribute("")]
		public virtual UniformExam UniformExam
		{
			get{return _uniformExam;}
			set{_uniformExam=value;}
		}		
		
		protected SchoolRoll.Student _student;
		[PropertyCommentAttribute("")]
		public virtual SchoolRoll.Student Student
		{
			get{return _student;}
			set{_student=value;}
		}		
		

	}
}
