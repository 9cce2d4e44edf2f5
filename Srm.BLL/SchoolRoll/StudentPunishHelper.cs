/*
 * Data helper for student punishment records built on BaseSchoolRoll. It adds validation rules, a
 * per-student listing, and lookup and delete by PunishId through the base class's GetEntityFromID
 * and RemoveEntity.
 */
using System;
using System.Collections.Generic;
using Gxi.Orm.EntityBroker;
using Gxi.Log;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.SchoolRoll;
using Srm.Model.DataCode;

namespace Srm.BLL.SchoolRoll
{
	public class StudentPunishHelper:BaseSchoolRoll<StudentPunish>,ISearchEntity<StudentPunish>
	{
        public StudentPunishHelper() : base()
        {
        }


        /// <summary>
        /// 验证实体所设属性是否有效
        /// </summary>
        /// <returns>true有效 false无效</returns>
        protected override bool ValidateEntity(StudentPunish entity)
        {
            // Rules run in order and stop at the first failure: the base rules first, then the
            // Student and Punish references, each adding its own message to InvWarnning, then the
            // dates through ValidateSmallDateTime.
            if (!base.ValidateEntity(entity)) return false;

            if(entity.Student == null)
            {
                InvWarnning += "Student不能为空";
                return false;
            }

            if (entity.Punish == null)
            {
                InvWarnning += "Punish不能为空";
                return false;
            }

            if (!ValidateSmallDateTime(entity.PunishDate)) return false;
            // CancellationDate is optional and is checked only when it has a value.
            if (entity.CancellationDate.HasValue && !ValidateSmallDateTime((DateTime)entity.CancellationDate)) return false;

            return true;
        }


        /// <summary>
        /// 获取指定学生的所有处分记录
        /// </summary>
        /// <param name="stu">学生</param>
        /// <returns>处分记录</returns>
        public List<StudentPunish> AllEntityByStudent(Student stu)
        {
            ParamInfo parm = new ParamInfo();
            parm.Name = "Student";
            parm.Value = stu;

            // A null from FindAll gives an empty list. Each returned entity has its Student
            // cleared, and the entities themselves are changed.
            IList<StudentPunish> studEntList = _entBroker.FindAll(parm);

            List<StudentPunish> resultList = new List<StudentPunish>();

            if (studEntList != null)
            {
                foreach (StudentPunish ent in studEntList)
                {
                    ent.Student = null;//删除关联属性以简化返回值
                    resultList.Add(ent);
                }
            }
            return resultList;
        }


        /// <summary>
        /// 根据处分Id删除实体
        /// </summary>
        /// <param name="pid">处分Id</param>
        public bool DeletePunish(int pid)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("PunishId", pid);

            // The record is looked up by PunishId first, and the result is handed to RemoveEntity;
            // GetEntityByID uses the same key.
            return RemoveEntity(GetEntityFromID(param));
        }


        /// <summary>
        /// GetEntityByID 根据ID获取实体
        /// </summary>
        /// <param name="entityID">数字类型的ID</param>
        public StudentPunish GetEntityByID(int entityID)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("PunishId", entityID);
            return GetEntityFromID(param);
        }
	}
}
