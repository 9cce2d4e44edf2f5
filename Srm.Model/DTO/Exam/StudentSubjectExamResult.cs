/*
 * Records one student's result in one subject of an exam. The subject is held as a Subject object,
 * and SubjectId exposes that object's id directly. The result and the student id are strings, and
 * the result type is a byte code. CompareTo sorts results by subject id, so a student's results
 * can be listed in subject order.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.Exam
{
    [Serializable]
    public class StudentSubjectExamResult : IComparable
    {
        #region 私有字段
        protected int _examResultId;

        protected string _studentId;

        /// <summary>
        /// This may be a bare Subject carrying only SubjectId when it was filled through the
        /// SubjectId setter rather than through the Subject property.
        /// </summary>
        protected Subject _subject;

        protected int _examId;

        protected byte _examResultType;

        protected string _examResult;
        #endregion

        #region 构造函数
        public StudentSubjectExamResult()
        {}

        #endregion

        #region 公共属性

        /// <summary>
        /// ID
        /// </summary>
        public int ExamResultId
        {
            get { return _examResultId; }
            set { _examResultId = value; }
        }

        /// <summary>
        /// 学生ID
        /// </summary>
        public string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }

        /// <summary>
        /// 学科ID
        /// </summary>
        public int? SubjectId
        {
            get
            {
                if (_subject == null)
                {
                    return null;
                }
                else
                    return _subject.SubjectId;
            }

            // Creates a Subject on the first assignment and otherwise reuses the held one. If that
            // Subject object is shared with other holders, its id changes for all of them.
            set
            {
                if (_subject == null)
                {
                    _subject = new Subject();
                }

                _subject.SubjectId = (int)value;
            }
        }

        /// <summary>
        /// 学科对象
        /// </summary>
        public Subject Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// 考试任务id
        /// </summary>
        public int ExamId
        {
            get { return _examId; }
            set { _examId = value; }
        }

        /// <summary>
        /// 考试任务类别
        /// </summary>
        public byte ExamResultType
        {
            get { return _examResultType; }
            set { _examResultType = value; }
        }

        /// <summary>
        /// 考试成绩
        /// </summary>
        public string ExamResult
        {
            get { return _examResult; }
            set { _examResult = value; }
        }
    	#endregion

        #region IComparable 成员

        /// <summary>
        /// Subtracts subject ids, so a result for subject 7 compared with one for subject 2 returns
        /// 5 and sorts after it. The argument must be a StudentSubjectExamResult, and both objects
        /// need a Subject.
        /// </summary>
        public int CompareTo(object obj)
        {
            return 
                this.SubjectId.Value - 
                ((StudentSubjectExamResult)obj).SubjectId.Value;
        }

        #endregion
    }
}
