/*
 * Describes where a student came from: the former school, enrolling and entrance modes, source
 * region and origin code, keyed by the student id. Identity rests on that id alone, because Equals
 * and GetHashCode both use it. A shared static instance with the id "null", made by the private
 * constructor, serves as a null object.
 */
using System;
using Gxi.Attribute;

namespace Srm.Model.SchoolRoll
{
	/// <summary>
	/// 学生来源C#类。
	/// 建立日期： 2008年11月22日
    /// 最近修改日期：2008年11月22日
	/// </summary>
    [Serializable]
    [ClassComment("学生来源信息")]
    public class StudentSource 
    {
    	#region 属性变量

        protected string _studentId; //学生Id
        protected string _oldSchoolName; //原学校名称
        /// <summary>
        /// The code types are written fully qualified because this file does not import
        /// Srm.Model.DataCode.
        /// </summary>
        protected Srm.Model.DataCode.EnrollingMode _enrollingMode; //就读方式
        protected Srm.Model.DataCode.EntranceMode _entranceMode; //入学方式
        protected string _sourceRegion; //来源地区码

        protected Srm.Model.DataCode.StudentOrigin _studentOrigin;  //学生来源
    
        /// <summary>
        /// The source holds both an id string and a Student reference, and nothing here keeps the
        /// two in agreement.
        /// </summary>
        protected Student _student;     //学生


		#endregion

		#region 构建函数
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public StudentSource()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="studentId">学生Id</param>
        private StudentSource(string studentId)
        {
            // The only caller is the static null object at the end of the class, which sets the id
            // to the literal "null".
            _studentId = studentId;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 学生Id
        /// </summary>
        [PropertyComment("学生Id")]
        public virtual string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }

        /// <summary>
        /// 原学校名称
        /// </summary>
        [PropertyComment("原学校名称")]
        public virtual string OldSchoolName
        {
            get { return _oldSchoolName; }
            set { _oldSchoolName = value; }
        }

        /// <summary> 
        /// 就读方式
        /// </summary>
        [PropertyComment("就读方式")]
        public virtual Srm.Model.DataCode.EnrollingMode EnrollingMode
        {
            get { return _enrollingMode; }
            set { _enrollingMode = value; }
        }

        /// <summary>
        /// 入学方式
        /// </summary>
        [PropertyComment("入学方式")]
        public virtual Srm.Model.DataCode.EntranceMode EntranceMode
        {
            get { return _entranceMode; }
            set { _entranceMode = value; }
        }

        /// <summary>
        /// 地区码
        /// </summary>
        [PropertyComment("来源地区码")]
        public virtual string SourceRegion
        {
            get { return _sourceRegion; }
            set { _sourceRegion = value; }
        }

        /// <summary>
        /// 学生来源
        /// </summary>
        [PropertyComment("学生来源")]
        public virtual Srm.Model.DataCode.StudentOrigin StudentOrigin
        {
            get { return _studentOrigin; }
            set { _studentOrigin = value; }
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

        public static StudentSource NullStudentSource
        {
            // Returns the same shared instance on every call, so a change made through it is seen
            // by all callers.
            get { return _nullStudentScource; }
        }

        #endregion

        # region override

        /// <summary>
        /// Returns false for a non-StudentSource, including a null argument.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is StudentSource)
            {
                StudentSource studentSource = (StudentSource)obj;
                // Compares id contents; two unset ids count as equal, which matches GetHashCode
                // returning 0 for null.
                return _studentId == studentSource._studentId;
            }
            else
                return false;

        }

        /// <summary>
        /// An instance whose id is unset hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return _studentId == null ? 0 : _studentId.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Built once during type initialisation; through Equals it matches any instance whose id
        /// is "null".
        /// </summary>
        private static StudentSource _nullStudentScource = new StudentSource("null");
		
	}
}
