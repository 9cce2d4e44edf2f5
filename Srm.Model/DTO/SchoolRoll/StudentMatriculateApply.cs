/*
 * Carries one student enrolment application between layers: the target organisation, the student's
 * id, name and code, the optional apply date and content, a status, the former organisation and a
 * schooling-length code. Every property is a plain get/set pair except Status. Its getter reduces
 * the stored value to two outcomes, so what is written is not always what is read back.
 */
using System;
using Srm.Model.Authority;
using Srm.Model.Org;
using Gxi.Attribute;

namespace Srm.Model.DTO.SchoolRoll
{
    /// <summary>
    /// 学生入学
    /// </summary>
    [Serializable]
    public class StudentMatriculateApply
    {
        #region Fields
        protected int _orgId;
        protected string _studentId;
        protected string _studentName;
        protected string _studentCode;
        /// <summary>
        /// Nullable, so an application without a date keeps null instead of DateTime.MinValue.
        /// </summary>
        protected DateTime? _applyDate;
        protected string _applyContent;
        protected StudentMatriculateApplyStatus _status;
        protected int _formerOrgId;
        protected int _schoolingLengthCode;
        #endregion

        public StudentMatriculateApply()
        { }

        #region Properties 


        /// <summary>
        /// 组织
        /// </summary>
        public int OrgId
        {
            get { return _orgId; }
            set { _orgId = value; }
        }

        /// <summary>
        /// 学生Id
        /// </summary>
        public string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }

        /// <summary>
        /// 学生名称
        /// </summary>
        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        /// <summary>
        /// 学籍号
        /// </summary>
        public string StudentCode
        {
            get { return _studentCode; }
            set { _studentCode = value; }
        }

        /// <summary>
        /// 入学日期
        /// </summary>
        public DateTime? ApplyDate
        {
            get { return _applyDate; }
            set { _applyDate = value; }
        }

        public string ApplyContent
        {
            get { return _applyContent; }
            set { _applyContent = value; }
        }
        /// <summary>
        /// 入学状态
        /// </summary>
        public StudentMatriculateApplyStatus Status
        {
            get {
                // Only an exact INITIAL reads back as INITIAL; every other stored value is
                // reported as PASS. For example, setting any member other than INITIAL and then
                // reading Status gives PASS.
                if (_status == StudentMatriculateApplyStatus.INITIAL)
                {
                    return StudentMatriculateApplyStatus.INITIAL;
                }
                else
                {
                    return StudentMatriculateApplyStatus.PASS;
                }
            }
            // The setter keeps the exact value given; the reduction to INITIAL or PASS happens
            // only on read.
            set { _status = value; }
        }
        public int FormerOrgId
        {
            get
            {
                return _formerOrgId;
            }

            set
            {
                _formerOrgId = value;
            }
        }
        public int SchoolingLengthCode
        {
            get
            {
                return _schoolingLengthCode;
            }
            set
            {
                _schoolingLengthCode = value;
            }
        }
        #endregion
    }
}
