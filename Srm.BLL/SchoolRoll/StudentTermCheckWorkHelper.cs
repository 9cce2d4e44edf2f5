/*
 * Validates, lists, deletes and loads StudentTermCheckWork records on top of BaseSchoolRoll.
 * Validation adds a Student requirement to the base checks. Lookups and deletion use the
 * CheckWorkId key, and listing by student goes straight to the entity broker.
 */
using System.Collections.Generic;
using Gxi.Orm.EntityBroker;
using Srm.Model.SchoolRoll;
using System.Data.Common;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// 学生学期考评工作Helper
    /// </summary>
    public class StudentTermCheckWorkHelper
        : BaseSchoolRoll<StudentTermCheckWork>, ISearchEntity<StudentTermCheckWork>
    {
        public StudentTermCheckWorkHelper()
            : base()
        {
        }

        /// <summary>
        /// 验证实体类
        /// </summary>
        /// <param name="entity">domain实体</param>
        /// <returns></returns>
        protected override bool ValidateEntity(StudentTermCheckWork entity)
        {
            bool flag = base.ValidateEntity(entity);
            if (!flag)
                return false;
            if (entity.Student == null)
            {
                // The message is appended to InvWarnning, so earlier base-validation text stays.
                InvWarnning += "Student不能为空";
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取某学生的所有学期荐优评定信息
        /// </summary>
        /// <param name="stu"></param>
        /// <returns></returns>
        public List<StudentTermCheckWork> AllEntityByStudent(Student stu)
        {
            ParamInfo param = new ParamInfo();
            param.Name = "Student";
            param.Value = stu;

            // The broker is queried on the Student property with the given student as value.
            IList<StudentTermCheckWork> list = _entBroker.FindAll(param);
            List<StudentTermCheckWork> listEntity = new List<StudentTermCheckWork>();
            // A null broker result yields an empty list rather than null. Otherwise each entity's
            // Student is set to null in place, so callers get records without the student even
            // though they asked by student.
            if (list != null)
                foreach (StudentTermCheckWork studentTermCheckWork in list)
                {
                    //移除学生属性，防止循环调用
                    studentTermCheckWork.Student = null;
                    listEntity.Add(studentTermCheckWork);
                }

            return listEntity;
        }

        /// <summary>
        /// 根据ID删除荐优评定信息
        /// </summary>
        /// <param name="CheckWorkId"></param>
        /// <returns></returns>
        public bool DeleteCommen(int CheckWorkId)
        {
            Dictionary<string, object> idParams = new Dictionary<string, object>();
            idParams.Add("CheckWorkId", CheckWorkId);
            // Loads the record by CheckWorkId and passes it to RemoveEntity; GetEntityByID looks
            // records up by the same key.
            return RemoveEntity(GetEntityFromID(idParams));
        }

        /// <summary>
        /// 根据ID获取
        /// </summary>
        /// <param name="entityID"></param>
        /// <returns></returns>
        public StudentTermCheckWork GetEntityByID(int entityID)
        {
            Dictionary<string, object> propParams = new Dictionary<string, object>();
            propParams.Add("CheckWorkId", entityID);

            return GetEntityFromID(propParams);
        }
    }
}
