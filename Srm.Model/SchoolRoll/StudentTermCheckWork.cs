/*
 * Records, for one student, term and check-work type, the accumulated count of check days in a
 * school year. It is a serializable object whose properties pass straight to their fields.
 */
using System;
using Srm.Model.DataCode;


namespace Srm.Model.SchoolRoll
{
    /// <summary>
    /// 学生学期检定工作C#类。
    /// 建立日期：2009-5-24 16:12:40
    /// 最近修改日期：2009-5-24 16:12:40
    /// </summary>
    [Serializable]
    public class StudentTermCheckWork
    {
    
        protected int _checkWorkId;                  //考检工作编号
        protected Student _student;                 //学生
        /// <summary>
        /// Written fully qualified here, although the using directive lets the properties name the
        /// same types unqualified.
        /// </summary>
        protected Srm.Model.DataCode.CheckWorkType _checkWorkType;     //考检工作类型码
        /// <summary>
        /// Term is the only property here that is virtual and carries a PropertyComment attribute;
        /// the others cannot be overridden.
        /// </summary>
        protected Srm.Model.DataCode.Term _term;    //学期
        /// <summary>
        /// A cumulative day total held as a plain int, with no range check.
        /// </summary>
        protected int _checkCount;                  //累计考检天数
        /// <summary>
        /// The school year is a bare int rather than a Term or a date, so no format is enforced.
        /// </summary>
        protected int _schoolYear;                  //学年
    


		#region 构建函数
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public StudentTermCheckWork()
        { }

        #endregion


        /// <summary>
        /// 考检工作编号
        /// </summary>
        public int CheckWorkId
        {
            get {return _checkWorkId;}
            set {_checkWorkId = value;}
        }
    
        /// <summary>
        /// 学生
        /// </summary>
        public Student Student
        {
            get {return _student;}
            set {_student = value;}
        }
    
        /// <summary>
        /// 考检工作类型码
        /// </summary>
        public CheckWorkType CheckWorkType
        {
            get {return _checkWorkType;}
            set {_checkWorkType = value;}
        }
    
        /// <summary>
        /// 学期
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("学期")]
        public virtual Term Term
        {
            get {return _term;}
            set {_term = value;}
        }
    
        /// <summary>
        /// 累计考检天数
        /// </summary>
        public int CheckCount
        {
            get {return _checkCount;}
            set {_checkCount = value;}
        }
    
        /// <summary>
        /// 学年
        /// </summary>
        public int SchoolYear
        {
            get {return _schoolYear;}
            set {_schoolYear = value;}
        }
    

    }
}
