/*
 * Gathers one student's data in one object: the core Student and ClassInfo, lists of family
 * members, resumes, awards, punishments and graduate examinations, and single source, ERS and EHS
 * records. The lists start empty and the single records start from their types' Null placeholders,
 * so readers can iterate or read them before anything is loaded. Student and ClassInfo stay null
 * until set.
 */
using Srm.Model.SchoolRoll;
using Srm.Model.DTO.Org;
using System.Collections.Generic;
using Srm.Model.DTO.SchoolRoll.Ehs;
using Srm.Model.DTO.SchoolRoll.Ers;

namespace Srm.Model.DTO.SchoolRoll
{
    public class StudentInfo
    {
        private Student _student;
        private ClassInfo _class;
        private List<StudentFamilyMember> _studentFamilyMembers=new List<StudentFamilyMember>();
        private List<StudentResume> _studentResumes = new List<StudentResume>();
        private List<StudentAward> _studentAwards = new List<StudentAward>();
        private List<StudentPunish> _studentPunishes = new List<StudentPunish>();
        /// <summary>
        /// Starts from StudentSource.NullStudentSource rather than null, like the ERS and EHS
        /// records below it.
        /// </summary>
        private StudentSource _studentSource = StudentSource.NullStudentSource;
        
        //学籍图片
        private ErsStudentInfo _ersStudentInfo = ErsStudentInfo.NullErsStudentInfo;
        //升学情况
        private List<ErsGraduateExamine> _ersGraduateExamines = new List<ErsGraduateExamine>();
        //毕业鉴定
        private EhsStudentInfo _ehsStudentInfo = EhsStudentInfo.NullEhsStudentInfo;


        public Student Student
        {
            get { return _student; }
            set { _student = value; }
        }

        /// <summary>
        /// These setters replace the whole list and accept null, after which the getter returns
        /// null instead of the initial empty list.
        /// </summary>
        public List<StudentFamilyMember> StudentFamilyMembers
        {
            get { return _studentFamilyMembers; }
            set { _studentFamilyMembers = value; }
        }

        public List<StudentResume> StudentResumes
        {
            get { return _studentResumes; }
            set { _studentResumes = value; }
        }

        public List<StudentAward> StudentAwards
        {
            get { return _studentAwards; }
            set { _studentAwards = value; }
        }

        public List<StudentPunish> StudentPunishes
        {
            get { return _studentPunishes; }
            set { _studentPunishes = value; }
        }

        public StudentSource StudentSource
        {
            get { return _studentSource; }
            set { _studentSource = value; }
        }

        public ErsStudentInfo ErsStudentInfo
        {
            get { return _ersStudentInfo; }
            set { _ersStudentInfo = value; }
        }

        public List<ErsGraduateExamine> ErsGraduateExamines
        {
            get { return _ersGraduateExamines; }
            set { _ersGraduateExamines = value; }
        }

        public EhsStudentInfo EhsStudentInfo
        {
            get { return _ehsStudentInfo; }
            set { _ehsStudentInfo = value; }
        }

        /// <summary>
        /// Exposes the _class field under the name ClassInfo; it starts null, unlike the lists.
        /// </summary>
        public ClassInfo ClassInfo
        {
            get { return _class; }
            set { _class = value; }
        }

    }
}
