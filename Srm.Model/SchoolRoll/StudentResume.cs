/*
 * Stores one entry of a student's earlier schooling as a serializable entity: the period, the
 * school, the post held, a witness and a remark. It points back to its Student. All properties are
 * virtual and read or write their fields directly, with no checks on the dates.
 */
using System;
using Gxi.Attribute;

namespace Srm.Model.SchoolRoll
{
	/// <summary>
    /// 学生简历类 (时间最近的简历，放在开始)
	/// </summary>
    [Serializable]
    [ClassComment("学生简历信息")]
    public class StudentResume
	{
        #region 属性变量

        protected int _resumeId; //简历Id
        /// <summary>
        /// A non-nullable DateTime, so an unset start date reads as DateTime.MinValue.
        /// </summary>
        protected DateTime _startDate; //起始日期
        /// <summary>
        /// Nullable, so an entry can exist without an end date; nothing here checks that it falls
        /// after StartDate.
        /// </summary>
        protected DateTime? _endDate; //终止日期
        protected string _schoolName; //所在学校名称
        protected string _title; //担任职务
        protected string _prover; //证明人
        protected string _remark; //备注
        /// <summary>
        /// Reference to the owning student; the Student type itself holds no list of resumes.
        /// </summary>
        protected Student _student; //学生

		#endregion

		#region 构建函数
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public StudentResume()
        { }

        #endregion


        #region 属性
        /// <summary>
        /// 简历Id
        /// </summary>
        [PropertyComment("简历Id")]
        public virtual int ResumeId
        {
            get { return _resumeId; }
            set { _resumeId = value; }
        }

        /// <summary>
        /// 起始日期
        /// </summary>
        [PropertyComment("起始日期")]
        public virtual DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        /// <summary>
        /// 终止日期
        /// </summary>
        [PropertyComment("终止日期")]
        public virtual DateTime? EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        /// <summary>
        /// 所在学校名称
        /// </summary>
        [PropertyComment("所在学校名称")]
        public virtual string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }

        /// <summary>
        /// 担任职务
        /// </summary>
        [PropertyComment("担任职务")]
        public virtual string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// 证明人
        /// </summary>
        [PropertyComment("证明人")]
        public virtual string Prover
        {
            get { return _prover; }
            set { _prover = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [PropertyComment("备注")]
        public virtual string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 学生
        /// </summary>
        [PropertyComment("学生")]
        public virtual Student Student
        {
            get { return _student; }
            set { _student = value; }
        }

        #endregion



    }
}
