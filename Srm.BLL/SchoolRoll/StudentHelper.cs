/*
 * Student repository built on BaseSchoolRoll<Student>. Its ValidateEntity override fills in a
 * missing id, a generated student code and a default origin, and rejects birthdays that fail
 * ValidateSmallDateTime. Lookups build a condition dictionary keyed by property name, pass it to
 * the base query methods and sort multi-row results. The single-field edits run named statements
 * through the statistics DataManager.
 */
using System;
using System.Collections.Generic;
using Srm.Model.SchoolRoll;
using Srm.BLL.DataInterface.SchoolRoll;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.SchoolRoll;
using Gxi.Orm.EntityBroker;

using Gxi.Log;
namespace Srm.BLL.SchoolRoll
{
   public class StudentHelper:BaseSchoolRoll<Student>, IStudentHelper
    {

       

        /// <summary>
        /// Returns false rather than throwing when the base check fails, when the birthday is
        /// rejected, or when any step throws, such as a null GradeId or SexType during code
        /// generation.
        /// </summary>
        protected override bool ValidateEntity(Srm.Model.SchoolRoll.Student stu)
        {
            LogHelper logHelper = new LogHelper(typeof(StudentHelper));
            try
            {
                if (!base.ValidateEntity(stu))
                    return false;

                // The new id is a GUID in format N, which is exactly 32 hex characters, so the
                // Substring keeps all of it.
                if (string.IsNullOrEmpty(stu.StudentId) || stu.StudentId.Length == 0)
                    stu.StudentId = Guid.NewGuid().ToString("N").Substring(0, 32);


                // Codes are generated only when none is set, using the grade and the sex; an inner
                // code based on the grade is set at the same time, and both the inputs and the
                // results are logged.
                if ((string.IsNullOrEmpty(stu.StudentCode) || stu.StudentCode.Length == 0))
                {
                    logHelper.Log(MsgLevel.Message, "SexTypeCode:" + stu.SexType.SexTypeCode);
                    logHelper.Log(MsgLevel.Message, "GradeId:" + stu.GradeId);
                    logHelper.Log(MsgLevel.Message, "ClassId:" + (stu.Class == null ? "NULL" : stu.Class.Value.ToString()));
                    stu.StudentCode = StudentCodeHelperFactory.GetStudentCodeHelper().GetStudentCode(stu.GradeId.Value, stu.SexType.SexTypeCode);
                    stu.InnerStudentCode = StudentCodeHelperFactory.GetStudentCodeHelper().GetInnerStudentCode(stu.GradeId.Value);
                    logHelper.Log(MsgLevel.Message, "StudentCode:" + stu.StudentCode);
                    logHelper.Log(MsgLevel.Message, "InnerStudentCode:" + stu.InnerStudentCode);
                }
               
                stu.SynSexToStudentCode();
                if (stu.Birthday!=null && !ValidateSmallDateTime(stu.Birthday.Value))
                    return false;
                // A student with no origin gets origin code "1" with its label, set on both the
                // object and StudentOriginCode.
                if (stu.StudentOrigin == null)
                {
                    stu.StudentOrigin = new Srm.Model.DataCode.StudentOrigin("1", "正常入学");
                    stu.StudentOriginCode = "1";
                }
                return true;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        #region IStudentHelper 成员
        /// <summary>
        /// Each non-empty argument adds one condition, so the id or the code alone can select the
        /// student, and both are used together when both are given.
        /// </summary>
        public Student GetEntityFromID(string stuID, string stuCode)
        {
            Dictionary<string, object> conditions = new Dictionary<string, object>();
            if (!string.IsNullOrEmpty(stuID)) conditions.Add("StudentId", stuID);
            if (!string.IsNullOrEmpty(stuCode)) conditions.Add("StudentCode", stuCode);
            return GetEntityFromID(conditions);
        }
        public List<Student> GetStudentsByClass(int classID)
        {
            Dictionary<string, object> conditions = new Dictionary<string, object>();
            conditions.Add("Class", classID);
            List<Student> stus =  GetEntitysFromID(conditions);
            // Sorted by Student's own ordering before it is returned.
            stus.Sort();
            return stus; 
        }


        public List<Student> GetStudentsByGradeId(int gradeId)
        {
            Dictionary<string, object> conditions = new Dictionary<string, object>();
            conditions.Add("GradeId", gradeId);
            List<Student> stus = GetEntitysFromID(conditions);
            stus.Sort();
            return stus; 
        }

        public bool RemoveStudent(string stuID)
        {
            // Passing string.Empty adds no code condition, so the lookup uses the id alone;
            // returns false when no student matches.
            Student stu = this.GetEntityFromID(stuID, string.Empty);   
            if (stu != null)
            {
                return RemoveEntity(stu);
               
            }
                return false;
        }

        /// <summary>
        /// The code is the class code, left-padded with zeros to 13 characters, followed by the
        /// highest numeric suffix (from position 13) among the class's current codes plus one, as
        /// three digits. For class code "2301" with suffixes 005 and 007, the result is
        /// "0000000002301008".
        /// </summary>
        private string GetStudentCode(int? classId)
        {
            string classCode = "1";
            if (classId != null)
            {
                EntityDaoBroker<Srm.Model.Org.Class> daoBroker = new EntityDaoBroker<Srm.Model.Org.Class>();
                ParamInfo param = new ParamInfo();
                param.Name = "ClassId";
                param.Value = classId;
                Srm.Model.Org.Class stutClass = daoBroker.Find(param);
                classCode = stutClass.ClassCode;
            }
            List<Student> stus = GetStudentsByClass(classId.Value);
            int n = 0;
            int m = 0;
            foreach (Student stu in stus)
            {
                try
                {
                    // A code that is too short or has a non-numeric suffix throws and is skipped;
                    // m keeps its previous value, so the maximum is unaffected.
                    m = Convert.ToInt32(stu.StudentCode.Substring(13));
                }
                catch { ;}

                if (n < m) n = m;
            }
            // With no readable suffix n stays 0 and the suffix is 001; past 999 the D3 format
            // prints more digits.
            return string.Format( "{0}{1:D3}" , classCode.PadLeft(13, '0'), n + 1);
        }

        public bool EditIsAreaStudent(string stuID, bool isAreaStudent)
        {

            // Updates only IsAreaStudent through the Student_UpdateIsAreaStudent statement and
            // returns the DataManager's result.
            Srm.BLL.Statistic.IDataManager manager = new Srm.BLL.Statistic.DataManager();
            Srm.Model.DTO.Statistic.DataParameter parameter = new Srm.Model.DTO.Statistic.DataParameter();
            parameter.Add("StudentId", stuID);
            parameter.Add("IsAreaStudent", isAreaStudent);
            return manager.ExecStatement("Student_UpdateIsAreaStudent", parameter);
        }

        public bool EditRecruitClassCode(string stuID, byte RecruitClassCode)
        {
            Srm.BLL.Statistic.IDataManager manager = new Srm.BLL.Statistic.DataManager();
            Srm.Model.DTO.Statistic.DataParameter parameter = new Srm.Model.DTO.Statistic.DataParameter();
            parameter.Add("StudentId", stuID);
            parameter.Add("RecruitClassCode", RecruitClassCode);
            return manager.ExecStatement("Student_UpdateRecruitClassCode", parameter);
        }

        /// <summary>
        /// The sex and the student code are sent in one statement, so both are updated by the same
        /// call.
        /// </summary>
        public bool EditStudentSex(string stuID, string studentSex, string studentCode)
        {
            Srm.BLL.Statistic.IDataManager manager = new Srm.BLL.Statistic.DataManager();
            Srm.Model.DTO.Statistic.DataParameter parameter = new Srm.Model.DTO.Statistic.DataParameter();
            parameter.Add("StudentId", stuID);
            parameter.Add("SexTypeCode", studentSex);
            parameter.Add("StudentCode", studentCode);
            return manager.ExecStatement("Student_UpdateStudentSex", parameter);
        }

        public bool EditStudentName(string stuID, string studentName)
        {
            Srm.BLL.Statistic.IDataManager manager = new Srm.BLL.Statistic.DataManager();
            Srm.Model.DTO.Statistic.DataParameter parameter = new Srm.Model.DTO.Statistic.DataParameter();
            parameter.Add("StudentId", stuID);
            parameter.Add("StudentName", studentName);
            return manager.ExecStatement("Student_UpdateStudentName", parameter);
        }
        #endregion
    }
}
