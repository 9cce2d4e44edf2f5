/*
 * Stores a student's enrollment-source record, looked up by StudentId. Validation requires every
 * descriptive field and the Student, and copies the student's ID onto the record. NewEntity
 * reloads the student before the base create runs, so validation and storage work on the reloaded
 * student.
 */
using System;
using System.Collections.Generic;
using Srm.Model.SchoolRoll;
using Gxi.Orm.EntityBroker;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// 生源信息管理
    /// </summary>
    public class StudentSourceHelper: BaseSchoolRoll<StudentSource>, ISearchEntity<StudentSource>
    {
        /// <summary>
        /// 生源实体管理类
        /// </summary>
        public StudentSourceHelper() : base()
        {
            
        }

        #region ISchoolRoll<StudentSource> 成员
        /// <summary>
        /// 验证生源信息
        /// </summary>
        /// <param name="entity">所需要验证的生源</param>
        /// <returns>结果（true:通过验证；false:未通过验证）</returns>
        protected override bool ValidateEntity(StudentSource entity)
        {
            // Fields are checked in a fixed order, and the first null one ends validation with its
            // own message.
            bool b = base.ValidateEntity(entity);
            if (!b) { return false; }
            if (entity.EnrollingMode == null) { this.InvWarnning += "EnrollingMode不能为空"; return false; }
            if (entity.EntranceMode == null) { this.InvWarnning += "EntranceMode不能为空"; return false; }
             if (entity.SourceRegion == null) { this.InvWarnning += "NationRegionSourceRegion不能为空"; return false; }
            if (entity.OldSchoolName == null) { this.InvWarnning += "OldSchoolName不能为空"; return false; }
             // Passing this check also sets StudentId from Student, so a record that validates
             // carries the key of its attached student.
             if (entity.Student == null) { this.InvWarnning += "Student不能为空"; return false; }
             else { entity.StudentId = entity.Student.StudentId; }
            if (entity.StudentOrigin == null) { this.InvWarnning += "StudentOrigin不能为空"; return false; }

            return true;
        }


        #endregion

        #region IEntityHelper<StudentSource> 成员
        /// <summary>
        /// 查找满足条件的所有生源信息
        /// </summary>
        /// <param name="stu">查找条件</param>
        /// <returns>生源信息</returns>
        public List<StudentSource> AllEntityByStudent(Student stu)
        {
            Dictionary<string, object> paramColl = new Dictionary<string, object>();
            // stu must not be null; its StudentId is the only condition.
            paramColl.Add("StudentId", stu.StudentId);

            return base.GetEntitysFromID(paramColl);
        }



        /// <summary>
        /// 根据Id查找实体
        /// </summary>
        /// <param name="entityID">Id</param>
        /// <returns></returns>
        public StudentSource GetEntityByID(string entityID)
        {
            Dictionary<string, object> paramColl = new Dictionary<string, object>();
            // The string is used as the StudentId condition, so this returns a student's source
            // record rather than looking up a record ID.
            paramColl.Add("StudentId", entityID);

            return base.GetEntityFromID(paramColl);
        }

        /// <summary>
        /// 删除指定学生的生源信息
        /// </summary>
        /// <param name="stuId">学生Id</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteStudentSource(string stuId)
        {
            Dictionary<string, object> paramColl = new Dictionary<string, object>();
            paramColl.Add("StudentId", stuId);

            // The record is found by StudentId and passed to RemoveEntity, which does no
            // validation.
            return base.RemoveEntity(base.GetEntityFromID(paramColl));
        }


        /// <summary>
        /// 此方法不实现，如果调用此方法将报错
        /// </summary>
        /// <param name="entityID">无效的参数</param>
        /// <returns>无效的返回结果</returns>
        public StudentSource GetEntityByID(int entityID)
        {
            // Only the string overload works; this int overload always throws.
            throw new Exception("The method or operation is not implemented.");
        }

        public override StudentSource NewEntity(StudentSource newEntity)
        {
            // Reloads the full student before validation; a missing Student is left to ValidateEntity.
            if (newEntity != null && newEntity.Student != null)
                newEntity.Student = new StudentHelper ().GetEntityFromID(newEntity.Student.StudentId, null);
            // Base validation then runs against the reloaded student.
            return base.NewEntity(newEntity);
        }
        #endregion
    }
}
