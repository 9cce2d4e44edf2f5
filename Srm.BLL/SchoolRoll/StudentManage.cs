using System.Collections.Generic;
using Srm.Model.Org;
using Srm.Model.SchoolRoll;
using Srm.BLL.Org;
using Gxi.Orm.EntityBroker;

namespace Srm.BLL.SchoolRoll
{
    public static class StudentManage
    {
        /// <summary>
        /// 获取学生编号
        /// </summary>
        /// <param name="classId"></param>
        /// <returns></returns>
        public static string GetStudentCode(int classId)
        {
            EntityDaoBroker<Class> classDbr = new EntityDaoBroker<Class>();

            ParamInfo classIdParam = new ParamInfo();
            classIdParam.Name = "ClassId";
            classIdParam.Value = classId;
            Class classEntity = classDbr.Find(classIdParam);

            StudentHelper stuHelper = new StudentHelper();
            List<Student> studentList = stuHelper.GetStudentsByClass(classId);

            // One above the highest number in the class (the code after the class code's length),
            // so no number a student of the class holds is issued again, even after a removal;
            // numbers above 999 have more than three digits.
            int n = 0;
            foreach (Student stu in studentList)
            {
                int m;
                if (stu.StudentCode != null && stu.StudentCode.Length > classEntity.ClassCode.Length
                    && int.TryParse(stu.StudentCode.Substring(classEntity.ClassCode.Length), out m) && n < m)
                {
                    n = m;
                }
            }
            return string.Format("{0}{1:D3}",classEntity.ClassCode, n + 1);
        }
    }
}
