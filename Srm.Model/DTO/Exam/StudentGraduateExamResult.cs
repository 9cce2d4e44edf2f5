/*
 * Carries one student's graduate exam result as a serializable data object. It links to the
 * student by an id string rather than a Student object, and holds a Subject reference for the
 * subject. Every property passes straight to its field with no checks.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.Exam
{
    [Serializable]
    public class StudentGraduateExamResult
    {
        #region 属性变量

        private int _examResultId;      //统考成绩Id
        protected string _studentId;    //学生Id
        protected Subject _subject;     // 科目
        /// <summary>
        /// The result kind is a byte, so the result itself is held as text that can carry a score,
        /// a level or a pass mark alike.
        /// </summary>
        protected byte _examResultType;    //成绩类型：分数成绩,级别成绩,合格成绩
        protected string _examResult;   // 成绩
        /// <summary>
        /// A DateTime struct, so an instance whose creation time was never set reports
        /// DateTime.MinValue rather than null.
        /// </summary>
        protected DateTime _createTime; //创建时间
        /// <summary>
        /// The year is stored as a string rather than a number or date, so no range or format is
        /// enforced.
        /// </summary>
        protected string _examYear;     //考试年份
       #endregion 
		
        #region 属性

        /// <summary>
        /// 统考成绩Id
        /// </summary>
        public int ExamResultId
        {
            get { return _examResultId; }
            set { _examResultId = value; }
        }

        /// <summary>
        /// 学生Id
        /// </summary>
        public string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }

        /// <summary>
        /// 科目
        /// </summary>
        public Subject Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// 成绩类型
        /// </summary>
        public byte ExamResultType
        {
            get { return _examResultType; }
            set { _examResultType = value; }
        }

        /// <summary>
        /// 成绩
        /// </summary>
        public string ExamResult
        {
            get { return _examResult; }
            set { _examResult = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        /// <summary>
        /// 考试年份
        /// </summary>
        public string ExamYear
        {
            get { return _examYear; }
            set { _examYear = value; }
        }

        #endregion
    }
}
