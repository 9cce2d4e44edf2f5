/*
 * Describes a repeat-a-grade application. On top of the shared base record it holds the target
 * class, grade and school, each with Id, code and name, plus the school's inner code and the
 * reason. New applications come from CreateFailToNextGrade, which runs the base initialisation and
 * sets the application type.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.AbnormalProcess
{
    /// <summary>
    /// 留级异动
    /// </summary>
    [Serializable]
    public class FailToNextGrade : AbnormalProcessBase
    {
        #region 字段
        /// <summary>
        /// The target class and grade Ids are nullable and read null until chosen, while SchoolId
        /// is a plain int that reads 0 when unset.
        /// </summary>
        protected int? _classId;
        /// <summary>
        /// 目标班级ID
        /// </summary>
        public virtual int? ClassId
        {
            get { return _classId; }
            set { _classId = value; }
        }

        protected string _classCode;
        /// <summary>
        /// 目标班级编号
        /// </summary>
        public string ClassCode
        {
            get { return _classCode; }
            set { _classCode = value; }
        }

        protected string _className;
        /// <summary>
        /// 目标班级
        /// </summary>
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        protected int? _gradeId;
        /// <summary>
        /// 目标年级ID
        /// </summary>
        public virtual int? GradeId
        {
            get { return _gradeId; }
            set { _gradeId = value; }
        }

        protected string _gradeCode;
        /// <summary>
        /// 目标年级编号
        /// </summary>
        public string GradeCode
        {
            get { return _gradeCode; }
            set { _gradeCode = value; }
        }

        protected string _gradeName;
        /// <summary>
        /// 目标年级
        /// </summary>
        public string GradeName
        {
            get { return _gradeName; }
            set { _gradeName = value; }
        }

        protected int _schoolId;
        /// <summary>
        /// 目标学校ID
        /// </summary>
        public int SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }

        protected string _schoolCode;
        /// <summary>
        /// 目标学校编号
        /// </summary>
        public string SchoolCode
        {
            get { return _schoolCode; }
            set { _schoolCode = value; }
        }

        protected string _schoolName;
        /// <summary>
        /// 目标学校
        /// </summary>
        public string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }

        protected string _innerSchoolCode;
        /// <summary>
        /// 目标学校内部编码
        /// </summary>
        public string InnerSchoolCode
        {
            get { return _innerSchoolCode; }
            set { _innerSchoolCode = value; }
        }

        protected string _failReason;
        /// <summary>
        /// 留级原因
        /// </summary>
        public string FailReason
        {
            get { return _failReason; }
            set { _failReason = value; }
        }
        #endregion 字段

        #region 方法
        /// <summary>
        /// 创建一个新的留级异动单
        /// </summary>
        /// <returns></returns>
        public static FailToNextGrade CreateFailToNextGrade()
        {
            // The object is built first, and then InitNewAbnormalProcess stamps ApplyDateTime and
            // sets Status to NotAuditStatus, so EnableCancel and EnableAudit are true on the
            // result.
            FailToNextGrade newFailToNextGrade = new FailToNextGrade();
            newFailToNextGrade.InitNewAbnormalProcess();
            // The type is written to the protected field directly, and nothing else in this class
            // sets it, so an object made with the plain constructor keeps the field's default
            // type.
            newFailToNextGrade._abnormalProcessType = AbnormalProcessType.FailToNextGrade;
            return newFailToNextGrade;
        }

        #endregion 方法
    }
}
