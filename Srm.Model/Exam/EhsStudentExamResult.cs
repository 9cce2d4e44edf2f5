/*
 * Records one student's result in one subject, identified by student id and subject id, with both
 * names carried alongside. The result is kept as a string, so numeric scores and other grade text
 * fit alike.
 */
using Gxi.Attribute;
using System;

namespace Srm.Model.Exam
{
    [Serializable]
    [ClassComment("学生中考成绩")]
    public class EhsStudentExamResult
    {
        private string _studentId;//学号uuid
        private string _studentName;//姓名
        private string _subjectId;//科目Id
        private string _subjectName;//科目名称

        private string _examResult;//考试成绩
        private int _examResultType;//成绩类型（普通科目，选修科目）

        public EhsStudentExamResult()
        {
        }

        public string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }

        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        public string SubjectId
        {
            get { return _subjectId; }
            set { _subjectId = value; }
        }

        public string SubjectName
        {
            get { return _subjectName; }
            set { _subjectName = value; }
        }

        public string ExamResult
        {
            get { return _examResult; }
            set { _examResult = value; }
        }

        /// <summary>
        /// A plain int that defaults to 0 when unset; this class does not check its value or tell
        /// an unset 0 from an assigned one.
        /// </summary>
        public int ExamResultType
        {
            get { return _examResultType; }
            set { _examResultType = value; }
        }
    }
}
