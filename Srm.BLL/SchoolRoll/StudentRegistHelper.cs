/*
 * Manages student registration records on top of BaseSchoolRoll<StudentRegist>, whose entity
 * broker, ID-based lookups and RemoveEntity it uses. Records are selected by passing a dictionary
 * of column name to value, such as RegisterId or School, to those lookups.
 */
using System.Collections.Generic;
using Srm.Model.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    public class StudentRegistHelper : BaseSchoolRoll<StudentRegist>, ISearchEntity<StudentRegist>
    {
        public StudentRegistHelper() { }

        /// <summary>
        /// Checks stop at the first failure: base validation, then a non-null Student, then a
        /// School other than 0, then RegisterPatchDate, which is checked only when it has a value.
        /// The Student and School failures append their message to InvWarnning.
        /// </summary>
        protected override bool ValidateEntity(StudentRegist entity)
        {
            if (!base.ValidateEntity(entity))
            {
                return false;
            }
            if (entity.Student  == null)
            {
                InvWarnning += "Student不能为空";
                return false;
            }
            if(entity.School == 0)
            {
                InvWarnning += "School不能为空";
                return false;
            }
            if (entity.RegisterPatchDate != null && !ValidateSmallDateTime(entity.RegisterPatchDate.Value))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 获得指定学生的所有记录
        /// </summary>
        public List<StudentRegist> AllEntityByStudent(Student stu)
        {
            Gxi.Orm.EntityBroker.ParamInfo param = new Gxi.Orm.EntityBroker.ParamInfo();
            param.Name = "Student";
            param.Value = stu;

            IList<StudentRegist> list = _entBroker.FindAll(param);

            List<StudentRegist> mList = new List<StudentRegist>();
            foreach (StudentRegist regist in list)
            {
                // Each returned record has its Student reference cleared before it goes into the
                // result list, so callers never get the Student back from these records.
                regist.Student = null;
                mList.Add(regist);
            }

            return mList;
        }

        /// <summary>
        ///  获得指定学校的所有登记记录
        /// </summary>
        /// <param name="school">学校ID</param>
        /// <returns></returns>
        public List<StudentRegist> AllRegistInSchool(int school)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("School", school);
            return GetEntitysFromID(dic);
        }

        /// <summary>
        /// 删除指定的登记记录
        /// </summary>
        /// <param name="regID">登记记录ID</param>
        /// <returns></returns>
        public bool DeleteRegist(int regID)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("RegisterId", regID);
            // The record is loaded by RegisterId first and the loaded entity is passed to
            // RemoveEntity.
            return this.RemoveEntity(this.GetEntityFromID(dic));
        }

        public StudentRegist GetEntityByID(int entityID)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("RegisterId", entityID);
            return this.GetEntityFromID(dic);
        }
    }
}
