/*
 * Holds one graduation-standard record: its id, the schooling-length code, graduation year and
 * subject id it applies to, an exam result type and result value, and a display name. All members
 * are plain get/set properties with no checks.
 */
using System;
using System.Xml.Serialization;

namespace Srm.Model.DataCode
{
    [Serializable]
    public class GraduateCriterion
    {
        #region 定义变量
        private int _criterionId;
        private int _schoolingLengthCode;
        private int _graduateYear;
        private int _subjectId;
        /// <summary>
        /// An integer type code stored next to ExamResult; how the two are combined is left to
        /// callers, not decided here.
        /// </summary>
        private int _examResultType;
        /// <summary>
        /// Kept as text, unlike the integer fields around it.
        /// </summary>
        private string _examResult;
        private string _codeName; 
        #endregion

        public int CriterionId
        {
            get { return _criterionId; }
            set { _criterionId = value; }
        }

        public int SchoolingLengthCode
        {
            get { return _schoolingLengthCode; }
            set { _schoolingLengthCode = value; }
        }

        public int GraduateYear
        {
            get { return _graduateYear; }
            set { _graduateYear = value; }
        }

        public int SubjectId
        {
            get { return _subjectId; }
            set { _subjectId = value; }
        }

        public int ExamResultType
        {
            get { return _examResultType; }
            set { _examResultType = value; }
        }

        public string ExamResult
        {
            get { return _examResult; }
            set { _examResult = value; }
        }

        /// <summary>
        /// 毕业标准项名称
        /// </summary>
        public string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }

    }
}
