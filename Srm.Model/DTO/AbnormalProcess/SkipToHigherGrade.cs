/*
 * Carries one skip-grade case on top of the shared abnormal-process base: the target class and
 * grade, the school, and the reason for the skip. New cases should come from the static factory,
 * which runs the base initialization and then sets the process type. The parameterless constructor
 * does neither. Class and grade ids are nullable, so an unset target is null rather than 0, while
 * the school id defaults to 0.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.AbnormalProcess
{
    /// <summary>
    /// 跳级(Light Business Object)
    /// </summary>
    [Serializable]
    public class SkipToHigherGrade : AbnormalProcessBase
    {
        /// <summary>
        /// 跳入班级Id
        /// </summary>
        public virtual int? ClassId
        {
            get { return _classId; }
            set { _classId = value; }
        }
        public string ClassCode
        {
            get { return _classCode; }
            set { _classCode = value; }
        }
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }
        
        /// <summary>
        /// 跳入年级Id
        /// </summary>
        public virtual int? GradeId
        {
            get { return _gradeId; }
            set { _gradeId = value; }
        }
        public string GradeCode
        {
            get { return _gradeCode; }
            set { _gradeCode = value; }
        }
        public string GradeName
        {
            get { return _gradeName; }
            set { _gradeName = value; }
        }

        public int SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }
        public string SchoolCode
        {
            get { return _schoolCode; }
            set { _schoolCode = value; }
        }
        public string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }
        public string InnerSchoolCode
        {
            get { return _innerSchoolCode; }
            set { _innerSchoolCode = value; }
        }

        /// <summary>
        /// 跳级原因
        /// </summary>
        public string SkipReason
        {
            get { return _skipReason; }
            set { _skipReason = value; }
        }

        public SkipToHigherGrade() {}

        /// <summary>
        /// Order matters here. InitNewAbnormalProcess runs first and the type is assigned after it,
        /// so whatever the initialization leaves in _abnormalProcessType is replaced with the
        /// skip-grade type.
        /// </summary>
        public static SkipToHigherGrade CreateSkipToHigherGrade()
        {   
            SkipToHigherGrade skipToHigherGrade = new SkipToHigherGrade();
            skipToHigherGrade.InitNewAbnormalProcess();
            skipToHigherGrade._abnormalProcessType = AbnormalProcessType.SkipToHigherGrade;
            return skipToHigherGrade;
        }
        
        /// <summary>
        /// Nullable: null means no target class was given, which is distinct from an id of 0;
        /// _gradeId follows the same rule.
        /// </summary>
        protected int? _classId;
        protected string _classCode; 
        protected string _className;  

        protected int? _gradeId; 
        protected string _gradeCode; 
        protected string _gradeName;  
        
        protected int _schoolId; 
        protected string _schoolCode;
        protected string _schoolName; 
        protected string _innerSchoolCode;
        protected string _skipReason;
    }
}
