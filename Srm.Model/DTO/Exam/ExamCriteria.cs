/*
 * Groups the values used to select exams: a grade id, a school year, a term code and an exam type
 * code, each a plain field behind a property.
 */
using Gxi.Attribute;
using Srm.Model.DataCode;
using Srm.Model.Exam;

namespace Srm.Model.DTO.Exam
{
    public class ExamCriteria : ICriteria
    {
        public ExamCriteria() { }
    
        public int GradeId {
            get {return _gradeId;}
            set {_gradeId = value;}
        }

        public string SchoolYear {
            get {return _schoolYear;}
            set {_schoolYear = value;}
        }

        public string TermCode {
            get {return _termCode;}
            set {_termCode = value;}
        }
       
        public string ExamTypeCode {
            get {return _examTypeCode;}
            set {_examTypeCode = value;}
        }
               
        /// <summary>
        /// Unset values keep their defaults: the grade id is 0 and the strings are null.
        /// </summary>
        private int _gradeId;
        private string _schoolYear;
        private string _termCode;
        private string _examTypeCode;
    }
}
