/*
 * Serializable result of one student in one exam. It records who the student is, which class they
 * were in, and which exam, term and school year the result belongs to. It also holds an overall
 * summary and a list of per-subject results. Every member is a simple property over a field with
 * no computation. The student id is a string while the class and exam ids are ints, and the class
 * members are virtual while the others are not.
 */
using System;
using System.Collections.Generic;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.Exam
{
    /// <summary>
    /// 学生考试成绩
    /// </summary>
    [Serializable]
    public class StudentExamResult
    {
        /// <summary>
        /// 学生
        /// </summary>
        public string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }
        public string StudentCode
        {
            get { return _studentCode; }
            set { _studentCode = value; }
        }
        public string InnerStudentCode
        {
            get { return _innerStudentCode; }
            set { _innerStudentCode = value; }
        }
        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        /// <summary>
        /// 班级
        /// </summary>
        public virtual int ClassId
        {
            get { return _classId; }  
            set { _classId = value; }
        }
        public virtual string ClassCode
        {
            get { return _classCode; }
            set { _classCode = value; }
        }
        public virtual string ClassName
        {
            get { return _className; }  
            set { _className = value; }
        }
        
        /// <summary>
        /// A byte, so the class number holds 0–255.
        /// </summary>
        public virtual byte ClassNo
        {
            get { return _classNo; }      
            set { _classNo = value; }
        }

        public virtual string InnerClassCode
        {
            get { return _innerClassCode; }
            set { _innerClassCode = value; }
        }
        
        public virtual string InnerClassName
        {
            get { return _innerClassName; }
            set { _innerClassName = value; }
        }
        
        /// <summary>
        /// 考试Id
        /// </summary>
        public int ExamId
        {
            get { return _examId; }
            set { _examId = value; }
        }

        /// <summary>
        /// 考试类型
        /// </summary>
        public ExamType ExamType
        {
            get { return _examType; }
            set { _examType = value; }
        }

        /// <summary>
        /// 学期
        /// </summary>
        public Term Term
        {
            get { return _term; }
            set { _term = value; }
        }

        /// <summary>
        /// 学年
        /// </summary>
        public string SchoolYear
        {
            get { return _schoolYear; }
            set { _schoolYear = value; }
        }

        /// <summary>
        /// 学生考试汇总成绩
        /// </summary>
        public StudentExamResultSum ExamResultSum
        {
            // Starts null. Nothing here builds the summary from SubjectExamResults, so the two
            // stay consistent only if whoever fills them keeps them so.
            get { return _examResultSum; }
            set { _examResultSum = value; }
        }

        /// <summary>
        /// 学生每科成绩
        /// </summary>
        public List<StudentSubjectExamResult> SubjectExamResults
        {
            // Starts as an empty list; the setter can replace it, including with null.
            get { return _subjectExamResults; }
            set { _subjectExamResults = value; }
        }


        protected string _studentId;
        protected string _studentCode;
        /// <summary>
        /// String and string are the same type, so the mixed spelling in these fields has no
        /// effect.
        /// </summary>
        protected String _innerStudentCode;
        protected string _studentName;

        protected int _classId;
        protected String _classCode; 
        protected string _className;  
        protected byte _classNo; 
        protected string _innerClassCode;
        protected string _innerClassName;

        protected int _examId; 
        protected ExamType _examType;
        protected Term _term;
        protected string _schoolYear; 
        
        protected StudentExamResultSum _examResultSum;
        protected List<StudentSubjectExamResult> _subjectExamResults = new List<StudentSubjectExamResult>();
    }
}
