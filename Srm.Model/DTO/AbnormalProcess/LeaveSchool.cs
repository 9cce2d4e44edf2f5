/*
 * Carries a withdrawal-from-school case as an AbnormalProcessBase subclass. It holds the school by
 * id, code, name and internal code, plus the leave reason, a school remark and a memo. Unlike a
 * return to school, it links no earlier case and no class. New cases come from CreateLeaveSchool.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.AbnormalProcess
{
    /// <summary>
    /// 学生退学
    /// </summary>
    [Serializable]
    public class LeaveSchool : AbnormalProcessBase
    {
        #region Member Variables
        protected int _schoolId;
        protected String _schoolCode;
        protected String _schoolName;
        protected String _innerSchoolCode;
        protected String _leaveReason;
        protected String _schoolRemark;
        protected String _memo;
        #endregion

        #region Public Properties
        public int SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }

        public String SchoolCode
        {
            get { return _schoolCode; }
            set { _schoolCode = value; }
        }

        public String SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }

        public String InnerSchoolCode
        {
            get { return _innerSchoolCode; }
            set { _innerSchoolCode = value; }
        }

        public String LeaveReason
        {
            get { return _leaveReason; }
            set { _leaveReason = value; }
        }

        public String SchoolRemark
        {
            get { return _schoolRemark; }
            set { _schoolRemark = value; }
        }

        public String Memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        #endregion

        #region Factory Method
        /// <summary>
        /// Runs the base InitNewAbnormalProcess first and then sets the process type to
        /// LeaveSchool. No date is set here, and using the parameterless constructor alone skips
        /// both steps.
        /// </summary>
        public static LeaveSchool CreateLeaveSchool()
        {
            LeaveSchool leaveSchool = new LeaveSchool();
            leaveSchool.InitNewAbnormalProcess();
            leaveSchool._abnormalProcessType = AbnormalProcessType.LeaveSchool;

            return leaveSchool;
        }
        #endregion
    }
}
