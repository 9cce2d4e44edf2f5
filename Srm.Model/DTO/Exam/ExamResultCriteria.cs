/*
 * Carries search filters for exam results: student id, code and name as strings, and exam and
 * class ids as integers, exposed through get/set properties under the ICriteria interface. Unset
 * strings stay null and unset ids stay 0.
 */
namespace Srm.Model.DTO.Exam
{
    public class ExamResultCriteria : ICriteria
    {
        private string _studentId;
        private string _studentCode;
        private string _studentName;
        private int _examId;
        private int _classId;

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

        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        public int ExamId
        {
            get { return _examId; }
            set { _examId = value; }
        }

        public int ClassId
        {
            get { return _classId; }
            set { _classId = value; }
        }
    }
}
