/*
 * Extends the abnormal-process search criteria with optional org, grade and class filters and an
 * integer DirectlyUnder. The nullable filters stay null until set, so "not set" can be told apart
 * from id 0. DirectlyUnder defaults to 0.
 */
using Srm.Model.DataCode;
using Srm.Model.DTO.Authority;

namespace Srm.Model.DTO.AbnormalProcess
{
    public class AbnormalProcessAccessCriteria:AbnormalProcessCriteria
    {
        private int? _orgId;
        private int? _gradeId;
        private int? _classId;
        private int _directlyUnder;

        public int? OrgId
        {
            get { return _orgId; }
            set { _orgId = value; }
        }

        public int? GradeId
        {
            get { return _gradeId; }
            set { _gradeId = value; }
        }

        public int? ClassId
        {
            get { return _classId; }
            set { _classId = value; }
        }

        public int DirectlyUnder
        {
            get { return _directlyUnder; }
            set { _directlyUnder = value; }
        }
    }
}
