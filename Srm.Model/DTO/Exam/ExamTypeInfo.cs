/*
 * Pairs an exam id with an ExamType object in a serializable holder. Both are plain get/set
 * properties; the id defaults to 0 and the type to null until set.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.Exam
{
    [Serializable]
    public class ExamTypeInfo
    {

        #region Fields
        private int _examId;
        private ExamType _examType;
        #endregion

        #region Properties
        /// <summary>
        /// 考试名施Id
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
        #endregion
    }
}
