/*
 * Handles student award records on top of the generic BaseSchoolRoll<StudentAward> persistence
 * base. Validation adds required-field checks to the base check. Lookups go through the entity
 * broker by student, and deletion and single fetches use the AwardId key.
 */
using Gxi.Orm.EntityBroker;
using System.Collections.Generic;
using Srm.Model.DTO.Authority;
using Srm.BLL.DataInterface.DataCode;
using Srm.Model.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    public class StudentAwardHelper : BaseSchoolRoll<StudentAward>, ISearchEntity<StudentAward>
    {
        public StudentAwardHelper()
        {
        }

        /// <summary>
        /// The base check runs first. After it, checking stops at the first missing field, in the
        /// order Student, AwardTime, AwardLevel, AwardType, and that field's message is appended to
        /// InvWarnning.
        /// </summary>
        protected override bool ValidateEntity(StudentAward entity)
        {
            //通用验证
            bool isValidEntity = base.ValidateEntity(entity);
            if (!isValidEntity)
            {
                return false;
            }

            //不为空 
            if (entity.Student == null)
            {
                InvWarnning += "Student不能为空";
                return false;
            }
            if (string.IsNullOrEmpty(entity.AwardTime) || entity.AwardTime.Length == 0)
            {
                InvWarnning += "AwardTime不能为空";
                return false;
            }
            if (entity.AwardLevel == null)
            {
                InvWarnning += "AwardLevel不能为空";
                return false;
            }
            if (entity.AwardType == null)
            {
                InvWarnning += "AwardType不能为空";
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取学生奖惩情况
        /// </summary>
        /// <param name="stu"></param>
        /// <returns></returns>
        public List<StudentAward> AllEntityByStudent(Student stu)
        {
            ParamInfo paramStu = new ParamInfo();
            paramStu.Name = "Student";
            paramStu.Value = stu;
            // FindAll gets one parameter named Student, matching awards by that student.
            IList<StudentAward> list = _entBroker.FindAll(paramStu);

            List<StudentAward> awardList = new List<StudentAward>();
            if(list!=null)
            {
                foreach (StudentAward c in list)
                {
                    // Each award has its Student reference cleared before it is added, so callers
                    // get awards without the student object; a null result from FindAll gives an
                    // empty list.
                    c.Student = null;
                    awardList.Add(c);
                }
            }
            return awardList;
        }


        /// <summary>
        /// 删除奖惩信息
        /// </summary>
        /// <param name="awardId"></param>
        /// <returns></returns>
        public bool DeleteAward(int awardId)
        {
            Dictionary<string, object> keys = new Dictionary<string, object>();
            keys.Add("AwardId", awardId);
            // The award is loaded by its AwardId key and that loaded entity is passed to
            // RemoveEntity, whose result is returned.
            return base.RemoveEntity(base.GetEntityFromID(keys));
        }

        public StudentAward GetEntityByID(int entityID)
        {
            Dictionary<string, object> keys = new Dictionary<string, object>();
            keys.Add("AwardId", entityID);
            return base.GetEntityFromID(keys);
        }

    }
}
