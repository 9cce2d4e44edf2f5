/*
 * Records one student's result in a uniform exam as a serializable entity. It links to Student,
 * Subject and UniformExam objects rather than holding their ids. Each property except the id
 * passes straight to its field.
 */
using System;
using Srm.Model.DataCode;
using Srm.Model.SchoolRoll;
using Gxi.Attribute;

namespace Srm.Model.Exam
{
	/// <summary>
	/// 记录学生统考成绩C#类。
	/// 建立日期：2008-09-09 09:07:12
    /// 最近修改日期：2008-09-09 09:07:12
	/// </summary>
    [Serializable]
    [ClassCommentAttribute("记录学生统考成绩")]
    public class StudentUniformExamResult
	{

#region 属性变量

		protected int _uniformExamResultId ;  //统考成绩Id
		protected byte _examResultType ;      //成绩类型：分数成绩(1),级别成绩(2),合格成绩(3)
		/// <summary>
		/// Kept as text so one field can carry a score, a level or a pass result, read according to
		/// ExamResultType.
		/// </summary>
		protected string _examResult ;        //成绩
	
		protected Subject _subject ;
	
		protected Student _student ;
	
		protected UniformExam _uniformExam ;
	
#endregion

#region 构建函数
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public StudentUniformExamResult()
        { }

#endregion

#region 属性
    /// <summary>
    /// 统考成绩Id
    /// </summary>
    [PropertyCommentAttribute("统考成绩Id")]
    public virtual int UniformExamResultId 
		{
			// There is no setter, so outside this class and its subclasses the id can only be
			// read; it stays 0 until code with access to the protected field assigns it.
			get{ return _uniformExamResultId;}
		}
    /// <summary>
    /// 成绩类型：分数成绩(1),级别成绩(2),合格成绩(3)
    /// </summary>
    [PropertyCommentAttribute("成绩类型：分数成绩(1),级别成绩(2),合格成绩(3)")]
    public virtual byte ExamResultType 
		{
			get{ return _examResultType;}
			set{ _examResultType = value;}
		}
    /// <summary>
    /// 成绩
    /// </summary>
    [PropertyCommentAttribute("成绩")]
    public virtual string ExamResult 
		{
			get{ return _examResult;}
			set{ _examResult = value;}
		}

    /// <summary>
    /// This association and the next two carry an empty descriptive text, unlike the other
    /// properties.
    /// </summary>
    [PropertyCommentAttribute("")]
    public virtual Subject Subject
		{
			get{ return _subject;}
			set{ _subject = value;}
		}

    [PropertyCommentAttribute("")]
    public virtual Student Student
		{
			get{ return _student;}
			set{ _student = value;}
		}

    [PropertyCommentAttribute("")]
    public virtual UniformExam UniformExam
		{
			get{ return _uniformExam;}
			set{ _uniformExam = value;}
		}
#endregion
	}
}
