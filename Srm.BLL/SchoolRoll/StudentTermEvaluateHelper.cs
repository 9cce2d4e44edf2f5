/*
 * Manages a student's term evaluation records on top of BaseSchoolRoll. Validation adds one rule
 * to the base rules: a Student is required. Records can be fetched for a student, with the Student
 * reference stripped from each result. They can also be fetched or deleted by id, through a
 * dictionary keyed "EvaluateId".
 */
using System.Collections.Generic;
using Srm.Model.SchoolRoll;
using Srm.BLL.DataInterface.DaoHelper ;
using Spring.Context;
using Gxi.Log;
using Srm.BLL.DataInterface.SchoolRoll;
using System.Collections;
using Gxi.Orm.EntityBroker;

namespace Srm.BLL.SchoolRoll
{
    public class StudentTermEvaluateHelper : BaseSchoolRoll<Srm.Model.SchoolRoll.StudentTermEvaluate>,
        ISearchEntity<Srm.Model.SchoolRoll.StudentTermEvaluate>
    {
        public StudentTermEvaluateHelper()
        {
        }

        /// <summary>
        /// The base rules are checked first. Any text for a base failure comes from the base class.
        /// </summary>
        protected override bool ValidateEntity(StudentTermEvaluate entity)
        {
            if (!base.ValidateEntity(entity))
            {
                return false;
            }
            if (entity.Student == null)
            {
                InvWarnning += "Student不能为空";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 通过学生查询一个学生的所有学期评语（刪除本身的学生，优化性能）
        /// </summary>
        /// <param name="stu"></param>
        /// <returns></returns>
        public List<StudentTermEvaluate>  AllEntityByStudent(Student stu)
        {
            ParamInfo par = new ParamInfo();
            par.Name = "Student";
            par.Value = stu;
            // The student object is passed as a single parameter named "Student".
            IList<StudentTermEvaluate> list = _entBroker.FindAll(par);
            List<StudentTermEvaluate> evaluateList = new List<StudentTermEvaluate>();
            foreach (StudentTermEvaluate evaluate in list)
            {
                // Each result has Student cleared, so a record saved back unchanged fails
                // ValidateEntity.
                evaluate.Student = null; //优化性能
                evaluateList.Add(evaluate);
            }
            return evaluateList;
        }

        /// <summary>
        /// 删除学期评价
        /// </summary>
        /// <param name="EvaluateId">学期评价的id</param>
        /// <returns>删除是否成功</returns>
        public bool DeleteCommen(int EvaluateId )
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("EvaluateId", EvaluateId);

            // The record is loaded by "EvaluateId", and the loaded instance is handed to
            // RemoveEntity.
            return base.RemoveEntity(base.GetEntityFromID(dic));
        }

        /// <summary>
        /// 通过id获取实体
        /// </summary>
        /// <param name="entityID"></param>
        /// <returns></returns>
        public StudentTermEvaluate GetEntityByID(int entityID)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // The key name must match the one used by DeleteCommen so both look up records the
            // same way.
            dic.Add("EvaluateId", entityID);
            return base.GetEntityFromID(dic);
        }
    }
}
