/*
 * Stores a student's evaluation for one term: the Term and Student objects, a school year as an
 * integer and a remark level as a byte, with no logic or checks.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.SchoolRoll
{
    /// <summary>
    /// 学生学期评价
    /// </summary>
    [Serializable]
    public class StudentTermEvaluate
    {
        #region 字段
        protected int _evaluateId;
        public int EvaluateId
        {
            get { return _evaluateId; }
            set { _evaluateId = value; }
        }

        protected Term _term;
        public Term Term
        {
            get { return _term; }
            set { _term = value; }
        }

        protected Student _student;
        public Student Student
        {
            get { return _student; }
            set { _student = value; }
        }

        protected int _schoolYear;
        public int SchoolYear
        {
            get { return _schoolYear; }
            set { _schoolYear = value; }
        }

        /// <summary>
        /// A byte, so levels range from 0 to 255; nothing here restricts them further.
        /// </summary>
        protected byte _remarkLevel;
        public byte RemarkLevel
        {
            get { return _remarkLevel; }
            set { _remarkLevel = value; }
        }
        #endregion 字段
    }
}
