/*
 * Carries a return-to-school case as an AbnormalProcessBase subclass. It links the earlier
 * SuspendSchooling case, records the target school and class by id, code and name, and keeps the
 * reason, the date and a school remark. New cases come from CreateBackToSchool, which runs the
 * base initialisation and then stamps the process type and the current time. SelectClass assigns
 * the class at most once.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.AbnormalProcess
{
    /// <summary>
    /// 复学
    /// </summary>
    [Serializable]
    public class BackToSchool : AbnormalProcessBase
    {
        #region Member Variables

        /// <summary>
        /// Linked suspension case; it may be a stub holding only AbnormalId when it was filled
        /// through SuspendSchoolingId.
        /// </summary>
        protected SuspendSchooling _suspendSchooling;
        protected Int32? _classId;
        protected String _classCode;
        protected String _className;
        protected Int32 _schoolId;
        protected String _schoolCode;
        protected String _schoolName;
        protected String _innerSchoolCode;
        protected String _backReason;
        protected DateTime _backDateTime;
        protected String _schoolRemark;

        #endregion

        #region Public Properties

        /// <summary>
        /// Exposes the linked suspension by its AbnormalId and returns null while no suspension is
        /// linked.
        /// </summary>
        public Int32? SuspendSchoolingId
        {
            get
            {
                if (_suspendSchooling == null)
                {
                    return null;
                }
                else
                    return _suspendSchooling.AbnormalId;
            }
            // A null value is ignored, so this never unlinks an existing suspension. A value
            // creates a bare SuspendSchooling on first use, or otherwise overwrites only the
            // AbnormalId on the linked object and keeps its other data.
            set
            {
                if (value.HasValue)
                {
                    if (_suspendSchooling == null)
                    {
                        _suspendSchooling = new SuspendSchooling();
                    }
                    _suspendSchooling.AbnormalId = value.Value;
                }
            }
        }

        public SuspendSchooling SuspendSchooling
        {
            get { return _suspendSchooling; }
            set { _suspendSchooling = value; }
        }


        public virtual Int32? ClassId
        {
            get { return _classId; }
            set { _classId = value; }
        }

        public String ClassCode
        {
            get { return _classCode; }
            set { _classCode = value; }
        }

        public String ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        public Int32 SchoolId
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

        public String BackReason
        {
            get { return _backReason; }
            set { _backReason = value; }
        }

        public DateTime BackDateTime
        {
            get { return _backDateTime; }
            set { _backDateTime = value; }
        }

        public String SchoolRemark
        {
            get { return _schoolRemark; }
            set { _schoolRemark = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the class only when none is set yet. With ClassId null, SelectClass(12) stores 12
        /// and returns true; a later SelectClass(15) keeps 12 and returns false. Writing ClassId
        /// directly bypasses this check.
        /// </summary>
        public Boolean SelectClass(int classId)
        {
            if (!_classId.HasValue)
            {
                _classId = classId;
                return true;
            }
            return false;
        }

        #endregion

        #region Factory Method

        /// <summary>
        /// BackDateTime defaults to the local time at creation and can be overwritten afterwards.
        /// </summary>
        public static BackToSchool CreateBackToSchool()
        {
            BackToSchool backToSchool = new BackToSchool();
            backToSchool.InitNewAbnormalProcess();
            backToSchool._abnormalProcessType = AbnormalProcessType.BackToSchool;
            backToSchool._backDateTime = DateTime.Now;

            return backToSchool;
        }

        #endregion
    }
}
