/*
 * Serializable row for one student's graduation exam score in one subject: the exam id, the
 * student's id, code, internal code and name, the Subject object and the score. The student fields
 * are copied in as strings rather than held as a Student reference, and the score is kept as text.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.SchoolRoll.Ers
{
    [Serializable]
    public class ErsGraduateExamine
    {
        #region Member Variables
        protected int _examId;
        protected string _studentId;
        protected string _studentCode;
        protected string _innerStudentCode;
        protected string _studentName;
        /// <summary>
        /// Full Subject object rather than an id. There is no SubjectId shortcut here, so callers
        /// read Subject.SubjectId and must handle a null Subject.
        /// </summary>
        protected Subject _subject;
        protected string _score;
        #endregion

        #region 属性
        public int ExamId
        {
            get { return _examId; }
            set { _examId = value; }
        }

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

        public string InnerStudentCode
        {
            get { return _innerStudentCode; }
            set { _innerStudentCode = value; }
        }

        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        public Subject Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        public string Score
        {
            get { return _score; }
            set { _score = value; }
        }
        #endregion
    }
}
