/*
 * Plain serializable record of one student's total result for an exam: a row id, the student id as
 * a string, the exam id, a byte result type and the total itself. It holds no logic and no
 * references to other objects.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.Exam
{
    [Serializable]
    public class StudentExamResultSum
    {
        #region 私有字段
        protected int _sumId;

        protected string _studentId;

        protected int _examId;

        /// <summary>
        /// Byte code for the result type; its values are defined outside this class.
        /// </summary>
        protected byte _examResultType;

        /// <summary>
        /// Kept as a string rather than a number, so no numeric range or format is enforced here.
        /// </summary>
        protected string _sumValue;
        #endregion

        #region 构造函数
        public StudentExamResultSum()
        {}

        #endregion

        #region 公共属性

        /// <summary>
        /// ID
        /// </summary>
        public int SumId
        {
            get { return _sumId; }
            set { _sumId = value; }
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
        /// 总计成绩
        /// </summary>
        public string SumValue
        {
            get { return _sumValue; }
            set { _sumValue = value; }
        }
        #endregion
    }
}
