/*
 * Links an exam, by ExamId, to one Subject and the date it is sat. SubjectId reads and writes
 * through the held Subject object, and CompareTo sorts entries by that id.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.Exam
{
    [Serializable]
    public class ExamineSubject:IComparable
    {
        protected int _examId;

        protected Subject _subject;

        protected DateTime _examDate;

        public ExamineSubject()
        { }

        /// <summary>
        /// 考试科目id
        /// </summary>
        public int ExamId
        {
            get { return _examId; }
            set { _examId = value; }
        }

        /// <summary>
        /// Returns null while no Subject is held. Setting a value creates a Subject holding only
        /// that id if none exists, and otherwise overwrites the id on the current Subject.
        /// </summary>
        public int? SubjectId
        {
            get
            {
                if (_subject == null)
                {
                    return null;
                }
                else
                    return _subject.SubjectId;
            }

            set
            {
                if (_subject == null)
                {
                    _subject = new Subject();
                }

                _subject.SubjectId = (int)value;
            }
        }

        /// <summary>
        /// 学科对象
        /// </summary>
        public Subject Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// 考试日期
        /// </summary>
        public DateTime ExamDate
        {
            get { return _examDate; }
            set { _examDate = value; }
        }

        #region IComparable 成员

        /// <summary>
        /// Orders by ascending SubjectId through subtraction: SubjectId 3 compared with 5 gives -2,
        /// so 3 sorts first. The argument must be an ExamineSubject, and both objects need a
        /// Subject set.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.SubjectId.Value -
                ((ExamineSubject)obj).SubjectId.Value;
        }

        #endregion
    }
}
