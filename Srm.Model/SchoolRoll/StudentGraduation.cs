/*
 * Stores how a student's schooling ended. It holds an id, the year and month as text, a reason, a
 * remark and its level, two code-table results, and the student the record belongs to. Every
 * member is a plain virtual property over a protected field, with no checks or derived values.
 */
using System;
using Gxi.Attribute;
using Srm.Model.DTO.Org;
using Srm.Model.DTO.SchoolRoll;
using Srm.Model.DataCode;

namespace Srm.Model.SchoolRoll
{
    /// <summary>
    ///  结业毕业信息
    /// </summary>
    [Serializable]
    [ClassCommentAttribute("结业毕业信息")]
    public class StudentGraduation
    {
        protected int _graduatedId;
        /// <summary>
        /// Kept as a string, so no year-month format is parsed or enforced here, and callers must
        /// agree on one.
        /// </summary>
        protected string _graduatedYm;
        protected string _graduatedReason;
        protected string _graduatedRemark;
        /// <summary>
        /// Free text, with no fixed set of levels enforced here.
        /// </summary>
        protected string _remarkLevel;

        /// <summary>
        /// Two separate code-table values, both null until assigned and set independently of each
        /// other.
        /// </summary>
        protected EducationalResult _educationalResult;
        protected GraduatedResult _graduatedResult;

        /// <summary>
        /// A reference to the full Student, null until assigned. No student fields are copied onto
        /// this record, so readers must follow this reference.
        /// </summary>
        protected Student _student;

        public StudentGraduation()
        {
        }

        /// <summary>
        /// 毕业Id
        /// </summary>
        [PropertyCommentAttribute("毕业Id")]
        public virtual int GraduatedId
        {
            get { return _graduatedId; }
            set { _graduatedId = value; }
        }

        /// <summary>
        /// 结束学业年月
        /// </summary>
        [PropertyCommentAttribute("结束学业年月")]
        public virtual string GraduatedYm
        {
            get { return _graduatedYm; }
            set { _graduatedYm = value; }
        }

        /// <summary>
        /// 结束学业原因说明
        /// </summary>
        [PropertyCommentAttribute("结束学业原因说明")]
        public virtual string GraduatedReason
        {
            get { return _graduatedReason; }
            set { _graduatedReason = value; }
        }

        /// <summary>
        /// 毕业评语
        /// </summary>
        [PropertyCommentAttribute("毕业评语")]
        public virtual string GraduatedRemark
        {
            get { return _graduatedRemark; }
            set { _graduatedRemark = value; }
        }

        /// <summary>
        /// 评价等级
        /// </summary>
        [PropertyCommentAttribute("评价等级")]
        public virtual string RemarkLevel
        {
            get { return _remarkLevel; }
            set { _remarkLevel = value; }
        }

        /// <summary>
        /// 结束学业码
        /// </summary>
        [PropertyCommentAttribute("结束学业码")]
        public virtual EducationalResult EducationalResult
        {
            get { return _educationalResult; }
            set { _educationalResult = value; }
        }

        /// <summary>
        /// 毕业去向码
        /// </summary>
        [PropertyCommentAttribute("毕业去向码")]
        public virtual GraduatedResult GraduatedResult
        {
            get { return _graduatedResult; }
            set { _graduatedResult = value; }
        }

        /// <summary>
        /// 学生
        /// </summary>
        [PropertyCommentAttribute("学生")]
        public virtual Student Student
        {
            get { return _student; }
            set { _student = value; }
        }
    }
}
