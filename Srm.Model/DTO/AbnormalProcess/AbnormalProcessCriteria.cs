/*
 * Carries search criteria for abnormal processes as plain get/set properties: student id, code and
 * name, school, auditing account and org, and a process status. It implements ICriteria.
 */
using Srm.Model.DataCode;

namespace Srm.Model.DTO.AbnormalProcess
{
    public class AbnormalProcessCriteria:ICriteria
    {
        private string _studentId;
        private string _studentCode;
        private string _studentName;
        
        /// <summary>
        /// Value-type ids default to 0 when never assigned, so an unset school or audit account
        /// looks the same as id 0. The string fields stay null instead.
        /// </summary>
        private int _schoolId;

        private int _auditAccountId;

        /// <summary>
        /// Protected, unlike the fields above, so derived criteria classes can reach the audit org
        /// and status directly as well as through the properties.
        /// </summary>
        protected int _auditOrgId;

        protected AbnormalProcessStatus _status;

        public string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }

        public string StudentCode
        {
            get { return _studentCode; }
            set { _studentCode = value; }
        }

        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        public int SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }

        public int AuditAccountId
        {
            get { return _auditAccountId; }
            set { _auditAccountId = value; }
        }

        public int AuditOrgId
        {
            get { return _auditOrgId; }
            set { _auditOrgId = value; }
        }

        public AbnormalProcessStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}
