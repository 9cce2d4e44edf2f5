/*
 * Filter values for selecting graduating students: school id, student code and name, class id, and
 * graduation destination code. The properties are unchecked field wrappers, so the int ids default
 * to 0 and the strings to null when not set.
 */
namespace Srm.Model.SchoolRoll
{
    /// <summary>
    /// 学生毕业条件
    /// </summary>
    public class StudentGraduateCriteria : Srm.Model.DTO.ICriteria
    {
        public StudentGraduateCriteria() :base(){}

        /// <summary>
        /// 学校Id
        /// </summary>
        public int SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }

        /// <summary>
        /// 学生编号
        /// </summary>
        public string StudentCode
        {
            get { return _studentCode; }
            set { _studentCode = value; }
        }

        /// <summary>
        /// 学生姓名
        /// </summary>
        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        /// <summary>
        /// 班级Id
        /// </summary>
        public int ClassId
        {
            get { return _classId; }
            set { _classId = value; }
        }

        /// <summary>
        /// 毕业去向
        /// </summary>
        public string GraduateCode
        {
            // A string code rather than a typed object like the DataCode classes, so any text is
            // accepted.
            get { return _graduateCode; }
            set { _graduateCode = value; }
        }

        private int _schoolId;
        private string _studentCode;
        private string _studentName;
        private int _classId;
        private string _graduateCode;
    }
}
