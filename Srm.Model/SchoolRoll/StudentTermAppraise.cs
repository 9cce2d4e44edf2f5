/*
 * Holds one appraisal text written for a student in a term. It links the Student and Term objects
 * directly, and adds the school year as an int and a numeric appraisal id. It has no logic, and
 * every field is a plain read-write property.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.SchoolRoll
{
    /// <summary>
    /// 学生学期鉴定
    /// </summary>
    [Serializable]
    public class StudentTermAppraise
    {
        #region 私有字段

        protected int _appraiseId;

        protected Term _term;

        protected Student _student;

        /// <summary>
        /// Kept separately from Term, so the year is not derived from the term here and the two
        /// values are not checked against each other.
        /// </summary>
        protected int _schoolYear;

        protected string _appraise;
        #endregion

        #region 构造函数
        public StudentTermAppraise()
        {}

        #endregion

        #region 公共属性

        /// <summary>
        /// 鉴定编号
        /// </summary>
        public int AppraiseId
        {
            get { return _appraiseId; }
            set { _appraiseId = value; }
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
        /// 学生
        /// </summary>
        public Student Student
        {
            get { return _student; }
            set { _student = value; }
        }

        /// <summary>
        /// 学年
        /// </summary>
        public int SchoolYear
        {
            get { return _schoolYear; }
            set { _schoolYear = value; }
        }

        /// <summary>
        /// 鉴定
        /// </summary>
        public string Appraise
        {
            get { return _appraise; }
            set { _appraise = value; }
        }
    	#endregion


    }
}
