/*
 * Validates, deletes and queries student graduation records on top of BaseSchoolRoll. Validation
 * first runs the base checks, then requires a Student and a non-empty GraduatedYm, appending a
 * message to InvWarnning for the first failure. Lookups and deletion pass property-name
 * dictionaries to the base class.
 */
using System.Collections.Generic;
using Gxi.Orm.EntityBroker;
using Srm.Model.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// 学生毕业信息Helper类型
    /// </summary>
    public class StudentGraduationHelper 
        : BaseSchoolRoll<StudentGraduation>
    {
        public StudentGraduationHelper()
            : base()
        {
        }

        /// <summary>
        /// 验证实体类
        /// </summary>
        /// <param name="entity">domain实体</param>
        /// <returns></returns>
        protected override bool ValidateEntity(StudentGraduation entity)
        {
            bool flag = base.ValidateEntity(entity);
            if (!flag)
                return false;
            if (entity.Student == null)
            {
                InvWarnning += "Student不能为空";
                return false;
            }
            // A failed check returns at once, so InvWarnning gains at most one message in this
            // method.
            if (string.IsNullOrEmpty(entity.GraduatedYm) || entity.GraduatedYm.Length == 0)
            {
                InvWarnning += "GraduatedYm不能为空";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除毕业备注信息
        /// </summary>
        /// <param name="graId"></param>
        /// <returns></returns>
        public bool DeleteGraduation(int graId)
        {
            Dictionary<string, object> idParams = new Dictionary<string, object>();
            idParams.Add("GraduatedId", graId);
            // Loads the record by GraduatedId and passes it to RemoveEntity.
            return RemoveEntity(GetEntityFromID(idParams));
        }

        /// <summary>
        /// 获取学生毕业信息
        /// </summary>
        /// <param name="graYm"></param>
        /// <param name="stu"></param>
        /// <returns></returns>
        public List<StudentGraduation> GetStudentGraduation(Student stu, string graYm)
        {
            // Only supplied filters are added, so a null student or empty month leaves that
            // property out; with neither, the dictionary is empty.
            Dictionary<string, object> param = new Dictionary<string, object>();
            if (stu != null)
                param.Add("Student", stu);
            if (!string.IsNullOrEmpty(graYm))
                param.Add("GraduatedYm", graYm);
            return GetEntitysFromID(param);
        }
    }
}
