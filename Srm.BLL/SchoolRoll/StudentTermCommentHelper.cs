/*
 * Data helper for student end-of-term comment records built on BaseSchoolRoll, with the same shape
 * as the punishment helper: one validation rule, a per-student listing, and lookup and delete
 * keyed by CommentId.
 */
using System.Collections.Generic;
using Gxi.Orm.EntityBroker;
using Gxi.Log;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.SchoolRoll;
using Srm.Model.DataCode;

namespace Srm.BLL.SchoolRoll
{
	public class StudentTermCommentHelper:BaseSchoolRoll<StudentTermComment>,ISearchEntity<StudentTermComment>
	{
        public StudentTermCommentHelper() : base()
        {
        }

        protected override bool ValidateEntity(StudentTermComment entity)
        {
            // Base validation runs first; the only added rule is a non-null Student, and its
            // failure appends a message to InvWarnning.
            if (!base.ValidateEntity(entity)) return false;

            if(entity.Student == null)
            {
                InvWarnning += "Student不能为空";
                return false;
            }

            return true;
        }


        public List<StudentTermComment> AllEntityByStudent(Student stu)
        {
            ParamInfo parm = new ParamInfo();
            parm.Name = "Student";
            parm.Value = stu;

            // Each entity has its Student reference cleared before it is returned, so callers get
            // the comments without the student object.
            IList<StudentTermComment> studEntList = _entBroker.FindAll(parm);

            List<StudentTermComment> resultList = new List<StudentTermComment>();
            foreach (StudentTermComment ent in studEntList)
            {
                ent.Student = null;//删除关联属性以简化返回值
                resultList.Add(ent);
            }

            return resultList;
        }

        /// <summary>
        /// 根据CommentId删除实体
        /// </summary>
        /// <param name="CommentId">期末操评Id</param>
        public bool DeleteCommen(int CommentId)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("CommentId", CommentId);

            // Deletion looks the record up by CommentId and passes what it found to RemoveEntity.
            return RemoveEntity(GetEntityFromID(param));
        }

        /// <summary>
        /// GetEntityByID 根据ID获取实体
        /// </summary>
        /// <param name="entityID">数字类型的ID</param>
        public StudentTermComment GetEntityByID(int entityID)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("CommentId", entityID);
            return GetEntityFromID(param);
        }
    }
}
