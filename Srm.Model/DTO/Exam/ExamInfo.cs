/*
 * Carries one exam as a DTO: its name, sign-up window, entrance exam date, owning CityOrg, paper
 * style, subjects and exam types. Both collections are created empty with the object and have
 * getters only. Callers therefore add to or remove from the same list instances, which are never
 * null, but cannot replace them.
 */
using System;
using System.Collections.Generic;
using Srm.Model.Org;
using Srm.Model.DataCode;
using Gxi.Attribute;

namespace Srm.Model.DTO.Exam
{
    /// <summary>
    /// 考试信息
    /// </summary>
    public class ExamInfo
    {
        #region Fields

        private int _examId;
        private string _examName;
        /// <summary>
        /// Non-nullable, so if it is never set it reads as DateTime.MinValue.
        /// </summary>
        private DateTime _applyStartDate;
        /// <summary>
        /// Nullable while the start date is not. Null means no end date is recorded, and nothing
        /// checks that the end date falls after the start date.
        /// </summary>
        private DateTime? _applyEndDate;
        /// <summary>
        /// The name is kept as it is spelled. This field is unrelated to the sign-up window.
        /// </summary>
        private DateTime _etnranceExamDate;
        /// <summary>
        /// Holds the CityOrg entity itself rather than a DTO, and it is null until set.
        /// </summary>
        private CityOrg _belongCityOrg;
        private ExamPaperStyle _examPaperStyle;
        /// <summary>
        /// The subjects are Subject objects, while the exam types list holds ExamTypeInfo DTOs.
        /// </summary>
        private IList<Subject> _subjects = new List<Subject>();
        private IList<ExamTypeInfo> _examTypes = new List<ExamTypeInfo>();

        #endregion

        #region Properties

        /// <summary>
        /// 考试Id
        /// </summary>
        public int ExamId
        {
            get { return _examId; }
            set { _examId = value; }
        }

        /// <summary>
        /// 考试名称
        /// </summary>
        public string ExamName
        {
            get { return _examName; }
            set { _examName = value; }
        }

        /// <summary>
        /// 报名开始日期
        /// </summary>
        public DateTime ApplyStartDate
        {
            get { return _applyStartDate; }
            set { _applyStartDate = value; }
        }

        /// <summary>
        /// 报名结束日期
        /// </summary>
        public DateTime? ApplyEndDate
        {
            get { return _applyEndDate; }
            set { _applyEndDate = value; }
        }

        /// <summary>
        /// 入学考试日期
        /// </summary>
        public DateTime EtnranceExamDate
        {
            get { return _etnranceExamDate; }
            set { _etnranceExamDate = value; }
        }
        /// <summary>
        /// 组织
        /// </summary>
        public CityOrg BelongCityOrg
        {
            get { return _belongCityOrg; }
            set { _belongCityOrg = value; }
        }

        /// <summary>
        /// 试卷类型
        /// </summary>
        public ExamPaperStyle ExamPaperStyle
        {
            get { return _examPaperStyle; }
            set { _examPaperStyle = value; }
        }

        /// <summary>
        /// 考试科目
        /// </summary>
        public IList<Subject> Subjects
        {
            get { return _subjects; }
        }

        /// <summary>
        /// 考试类型
        /// </summary>
        public IList<ExamTypeInfo> ExamTypes
        {
            get { return _examTypes; }
        }
        #endregion

    }
}
