/*
 * Manages a student's military training records on top of BaseSchoolRoll. Validation adds two
 * rules to the base rules: a Student is required, and each start or end date that is present must
 * pass ValidateSmallDateTime. Records can be fetched for a student, with the Student reference
 * stripped from each result. They can also be fetched or deleted by id, through a dictionary keyed
 * "TrainingId".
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
    public class StudentMilitaryTraningHelper : BaseSchoolRoll<Srm.Model.SchoolRoll.StudentMilitaryTraining>,
        ISearchEntity<Srm.Model.SchoolRoll.StudentMilitaryTraining>
    {
        public StudentMilitaryTraningHelper()
        {
        }

        /// <summary>
        /// The base validation runs first. Only the Student rule appends text to InvWarnning here,
        /// so any message for a date failure comes from ValidateSmallDateTime.
        /// </summary>
        protected override bool ValidateEntity(StudentMilitaryTraining entity)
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
            // A date is checked only when it has a value. An empty start or end date is accepted.
            if (entity.TrainingStartDate.HasValue && !ValidateSmallDateTime(entity.TrainingStartDate.Value))
            {
                return false;
            }
            if (entity.TrainingEndDate.HasValue && !ValidateSmallDateTime(entity.TrainingEndDate.Value))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 通过学生查询一个学生的所有军训信息（刪除本身的学生，优化性能）
        /// </summary>
        /// <param name="stu"></param>
        /// <returns></returns>
        public List<StudentMilitaryTraining> AllEntityByStudent(Student stu)
        {
            ParamInfo par = new ParamInfo();
            par.Name = "Student";
            par.Value =stu ;
            // The search passes the student object itself as a single parameter named "Student".
            IList<StudentMilitaryTraining> list = _entBroker.FindAll(par);
            List<StudentMilitaryTraining> trainingList = new List<StudentMilitaryTraining>();
            foreach (StudentMilitaryTraining training in list)
            {
                // Each returned record has Student set to null. Passing one of them back to
                // ValidateEntity unchanged therefore fails on the Student rule.
                training.Student = null; //优化性能
                trainingList.Add(training);
            }
            return trainingList;
        }

        /// <summary>
        /// 删除学生军训
        /// </summary>
        /// <param name="TrainingId">学生军训的id</param>
        /// <returns>删除是否成功</returns>
        public bool DeleteTraining(int TrainingId)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("TrainingId", TrainingId);

            // The record is loaded by id first, and the loaded instance is what RemoveEntity
            // receives.
            return base.RemoveEntity(base.GetEntityFromID(dic));
        }

        /// <summary>
        /// 通过id获取实体
        /// </summary>
        /// <param name="entityID"></param>
        /// <returns></returns>
        public StudentMilitaryTraining GetEntityByID(int entityID)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // The key "TrainingId" names the id used to look up the record.
            dic.Add("TrainingId", entityID);
            return base.GetEntityFromID(dic);
        }
    }
}
