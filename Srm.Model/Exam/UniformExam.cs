/*
 * Serializable record of a uniform exam: an id, a year held as a string, a comment, and the
 * schooling length the exam applies to.
 */
using System;
using Gxi.Attribute;
using Srm.Model.DataCode;

namespace Srm.Model.Exam
{
    /// <summary>
    /// 统考
    /// </summary>
    [ClassComment("统考")]
    [Serializable]
    public class UniformExam
    {
        public UniformExam() {}
        
        /// <summary>
        /// 统考Id
        /// </summary>
        [PropertyComment("统考Id")]
        public virtual int UniformExamId
        {
            // Getter only: the id stays 0 unless a derived type or reflection writes
            // _uniformExamId.
            get { return _uniformExamId; }
        }

        [PropertyComment("")]
        public virtual string UniformYear
        {
            // The year is text, so no numeric range or format is checked.
            get { return _uniformYear; }
            set { _uniformYear = value; }
        }

        [PropertyComment("")]
        public virtual string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        [PropertyComment("")]
        public virtual SchoolingLength SchoolingLength
        {
            get { return _schoolingLength; }
            set { _schoolingLength = value; }
        }
        
        protected int _uniformExamId; 
        protected string _uniformYear; 
        protected string _comment; 
        protected UniformExamType _uniformExamType; 
        protected SchoolingLength _schoolingLength;
    }
}
