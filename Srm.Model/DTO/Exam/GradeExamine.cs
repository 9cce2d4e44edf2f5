/*
 * Describes one exam held for a grade: exam id, exam type, term, grade identity, school year and
 * the list of examined subjects. ExamTypeCode and TermCode are shortcuts onto the ExamType and
 * Term objects. Reading one gives null while its object is absent, and writing one creates the
 * object first, so setting a code alone is enough to populate it.
 */
using System.Collections.Generic;

using DataCode= Srm.Model.DataCode;

namespace Srm.Model.DTO.Exam{
	/// <summary>
	///  年级考试的科目信息
	/// </summary>
	[System.Serializable]
	public class GradeExamine
	{
		public GradeExamine()
		{}

		protected int _examId;
		/// <summary>
		///  考试Id
		/// </summary>
		public int ExamId
		{
			get{return _examId;}
			set{_examId=value;}
		}		
		
		/// <summary>
		/// Setting a code while ExamType is null creates an ExamType that holds only that code. If
		/// an ExamType is already present, its code is overwritten in place, which also changes it
		/// for anyone sharing that object.
		/// </summary>
		public string ExamTypeCode
		{
			get
			{
				if(_examType == null)
				{
					return null;
				}
				return _examType.ExamTypeCode;
			}
			set
			{
				if(_examType == null)
				{
					_examType = new Srm.Model.DataCode.ExamType();
				}
				_examType.ExamTypeCode = value;
			}
		}

		protected Srm.Model.DataCode.ExamType _examType;
		/// <summary>
		///  考试类别码
		/// </summary>
		public Srm.Model.DataCode.ExamType ExamType
		{
			get{return _examType;}
			set{_examType=value;}
		}		
		
		public string TermCode
		{
			get
			{
				if(_term == null)
				{
					return null;
				}
				return _term.TermCode;
			}
			// Uses the same lazy creation as ExamTypeCode: after TermCode = x on a fresh instance,
			// Term is a new Term whose TermCode is x.
			set
			{
				if(_term==null)
				{
					_term = new Srm.Model.DataCode.Term();
				}
				Term.TermCode = value;
			}
		}

		protected Srm.Model.DataCode.Term _term;
		/// <summary>
		///  学期码
		/// </summary>
		public Srm.Model.DataCode.Term Term
		{
			get{return _term;}
			set{_term=value;}
		}		
		
		protected int _gradeId;
		/// <summary>
		///  年级Id
		/// </summary>
		public int GradeId
		{
			get{return _gradeId;}
			set{_gradeId=value;}
		}		
		
		protected string _gradeCode;
		/// <summary>
		///  年级编号
		/// </summary>
		public string GradeCode
		{
			get{return _gradeCode;}
			set{_gradeCode=value;}
		}		
		
		protected string _gradeName;
		/// <summary>
		///  年级名称
		/// </summary>
		public string GradeName
		{
			get{return _gradeName;}
			set{_gradeName=value;}
		}		
		
		protected string _innerGradeCode;
		/// <summary>
		///  内部编号
		/// </summary>
		public string InnerGradeCode
		{
			get{return _innerGradeCode;}
			set{_innerGradeCode=value;}
		}		
		
		protected string _innerGradeName;
		/// <summary>
		///  内部名称
		/// </summary>
		public string InnerGradeName
		{
			get{return _innerGradeName;}
			set{_innerGradeName=value;}
		}		
		
		/// <summary>
		///  学年
		/// </summary>
		protected string _schoolYear;
		public string SchoolYear
		{
			get{return _schoolYear;}
			set{_schoolYear=value;}
		}		
		
	        /// <summary>
	        /// Starts as an empty list so callers can add to it without a null check; the setter
	        /// can replace it, including with null.
	        /// </summary>
	        protected List<ExamineSubject> _examineSubjects = new List<ExamineSubject>();
		/// <summary>
		/// 此年级考试的科目下，有此科目的班级集合 
		/// </summary>
		public List<ExamineSubject> ExamineSubjects
		{
			get{ return _examineSubjects;}
			set{ _examineSubjects=value;}
		}			
		

	}
}
