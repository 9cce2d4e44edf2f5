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

            // Counts above 998 produce more than three digits, and counting means a removed
            // student lets an existing number be issued again.
            string studentCode = string.Format("{0}{1:D3}",classEntity.ClassCode, studentList.Count + 1);

            return studentCode;
        }
    }
}
