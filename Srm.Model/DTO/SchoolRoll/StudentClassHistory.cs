/*
 * Records a student's membership of one class, with copied student identity fields and a join
 * time. The two-argument constructor fills the student fields from a Student, points at a new
 * ClassInfo that carries only the class id, and stamps the current local time. Grade and school
 * names are left for callers to set.
 */
using System;
using Srm.Model.SchoolRoll;
using Srm.Model.DTO.Org;
namespace Srm.Model.DTO.SchoolRoll
{
    [Serializable]
    public class StudentClassHistory
    {
        #region Constructors
        public StudentClassHistory()
        {        
        }

        /// <summary>
        /// The student must be non-null because its fields are read directly. The ClassInfo built
        /// here has only ClassId set, so other class details stay empty until Class is replaced.
        /// </summary>
        public StudentClassHistory(Student student, int classId)
        {
            _class = new ClassInfo();
            _class.ClassId = classId;

            _studentId = student.StudentId;
            _studentName = student.StudentName;
            _studentCode = student.StudentCode;
            _innerStudentCode = student.InnerStudentCode;
            // DateTime.Now gives local time at the moment of construction, not the time the record
            // is later stored.
            _joinTime = DateTime.Now;
        }
        #endregion


        #region Public Properties
        /// <summary>
        /// Read-only here. Neither constructor sets _historyId, so it stays 0 unless code with
        /// access to the protected field assigns it.
        /// </summary>
        public int HistoryId
        {
            get { return _historyId; }
        }

        public ClassInfo Class
        {
            set { _class = value; }
            get { return _class; }
        }

        public string GradeName
        {
            set { _gradeName = value; }
            get { return _gradeName; }
        }

        public string SchoolName
        {
            set { _schoolName = value; }
            get { return _schoolName; }
        }

        public string StudentId
        {
            set { _studentId = value; }
            get { return _studentId; }
        }

        public string StudentName
        {
            set { _studentName = value; }
            get { return _studentName; }
        }

        public string StudentCode
        {
            set { _studentCode = value; }
            get { return _studentCode; }
        }

        public string InnerStudentCode
        {
            set { _innerStudentCode = value; }
            get { return _innerStudentCode; }
        }

        public DateTime JoinTime
        {
            set { _joinTime = value; }
            get { return _joinTime; }
        }
        #endregion

        #region Fields
        protected int _historyId;
        protected ClassInfo _class;
        protected string _gradeName;
        protected string _schoolName;
        protected string _studentId;
        protected string _studentName;
        protected string _studentCode;
        protected string _innerStudentCode;
        protected DateTime _joinTime;
        #endregion
    }
}
