/*
 * Handles student term appraisal records on the generic BaseSchoolRoll<StudentTermAppraise> base.
 * Validation requires a student, lookups find appraisals by student, and deletion and single
 * fetches use the AppraiseId key.
 */
using Gxi.Orm.EntityBroker;
using System.Collections.Generic;
using Srm.Model.DTO.Authority;
using Srm.BLL.DataInterface.DataCode;
using Srm.Model.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    public class StudentTermAppraiseHelper : BaseSchoolRoll<StudentTermAppraise>, ISearchEntity<StudentTermAppraise>
    {
        public StudentTermAppraiseHelper()
        {
        }

        /// <summary>
        /// After the base check passes, only Student is required; when it is null, its message is
        /// appended to InvWarnning and false is returned.
        /// </summary>
        protected override bool ValidateEntity(StudentTermAppraise entity)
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

            return true;
        }

        /// <summary>
        /// 获取学生评语情况
        /// </summary>
        /// <param name="stu"></param>
        /// <returns></returns>
        public List<StudentTermAppraise> AllEntityByStudent(Student stu)
        {
            ParamInfo paramStu = new ParamInfo();
            paramStu.Name = "Student";
            paramStu.Value = stu;
            // The loop below reads this list directly, so FindAll must return a list; each
            // appraisal then has its Student reference cleared before it is returned.
            IList<StudentTermAppraise> list = _entBroker.FindAll(paramStu);

            List<StudentTermAppraise> commenList = new List<StudentTermAppraise>();

            foreach (StudentTermAppraise c in list)
            {
                c.Student = null;
                commenList.Add(c);
            }

            return commenList;
        }

        /// <summary>
        /// 删除评语信息
        /// </summary>
        /// <param name="AppraiseId"></param>
        /// <returns></returns>
        public bool DeleteCommen(int AppraiseId)
        {
            Dictionary<string, object> keys = new Dictionary<string, object>();
            keys.Add("AppraiseId", AppraiseId);
            // The appraisal is loaded by AppraiseId and that loaded entity is passed to
            // RemoveEntity.
            return base.RemoveEntity(base.GetEntityFromID(keys));
        }

        public StudentTermAppraise GetEntityByID(int entityID)
        {
            Dictionary<string, object> keys = new Dictionary<string, object>();
            keys.Add("AppraiseId", entityID);
            return base.GetEntityFromID(keys);
        }

    }
}
