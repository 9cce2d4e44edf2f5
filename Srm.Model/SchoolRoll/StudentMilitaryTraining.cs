/*
 * Records one military-training entry for a student: its Id, optional start and end dates, the
 * unit trained with, a result and a reference to the Student it belongs to. Every property is a
 * virtual read-write member with no logic, and nothing here ties the entry to a particular term or
 * checks its values.
 */
using System;

namespace Srm.Model.SchoolRoll
{
    /// <summary>
    /// 军训
    /// </summary>
    [Serializable]
    [Gxi.Attribute.ClassCommentAttribute("军训")]
    public class StudentMilitaryTraining
    {
        #region 字段
        protected int _trainingId;
        /// <summary>
        /// 军训Id
        /// </summary>                        
        [Gxi.Attribute.PropertyCommentAttribute("军训Id")]
        public virtual int TrainingId
        {
            get { return _trainingId; }
            set { _trainingId = value; }
        }

        /// <summary>
        /// Both dates are nullable and set independently; nothing here requires the end to follow
        /// the start or one to be set with the other.
        /// </summary>
        protected System.Nullable<System.DateTime> _trainingStartDate;
        /// <summary>
        /// 军训起始日期
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("军训起始日期")]
        public virtual System.Nullable<System.DateTime> TrainingStartDate
        {
            get { return _trainingStartDate; }
            set { _trainingStartDate = value; }
        }

        protected System.Nullable<System.DateTime> _trainingEndDate;
        /// <summary>
        /// 军训终止日期
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("军训终止日期")]
        public virtual System.Nullable<System.DateTime> TrainingEndDate
        {
            get { return _trainingEndDate; }
            set { _trainingEndDate = value; }
        }

        protected string _trainingArmy;
        /// <summary>
        /// 军训部队
        /// </summary>        
        [Gxi.Attribute.PropertyCommentAttribute("军训部队")]
        public virtual string TrainingArmy
        {
            get { return _trainingArmy; }
            set { _trainingArmy = value; }
        }

        /// <summary>
        /// The result is held as free text rather than as a code or number, so nothing here
        /// restricts its form.
        /// </summary>
        protected string _trainingResult;
        /// <summary>
        /// 军训成绩
        /// </summary>        
        [Gxi.Attribute.PropertyCommentAttribute("军训成绩")]
        public virtual string TrainingResult
        {
            get { return _trainingResult; }
            set { _trainingResult = value; }
        }

        /// <summary>
        /// Holds the Student object itself rather than its Id, and reads null until assigned.
        /// </summary>
        protected Student _student;
        /// <summary>
        /// 学生
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("学生")]
        public virtual Student Student
        {
            get { return _student; }
            set { _student = value; }
        }
        #endregion 字段
        #region 构造函数
        public StudentMilitaryTraining() { }
        #endregion 构造函数
    }
}
