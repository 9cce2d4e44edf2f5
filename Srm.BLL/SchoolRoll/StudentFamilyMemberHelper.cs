/*
 * Validates and queries a student's family members on top of the generic BaseSchoolRoll entity
 * support. Validation runs the base rules first, then requires a student and a family relation.
 * Lookups go through the inherited entity broker.
 */
using System;
using System.Collections.Generic;

using Gxi.Log;
using Gxi.Orm.EntityBroker;

using Srm.Model.SchoolRoll;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    public class StudentFamilyMemberHelper : BaseSchoolRoll<StudentFamilyMember>, ISearchEntity<StudentFamilyMember>
    {
        #region 私有方法

        protected override bool ValidateEntity(StudentFamilyMember entity)
        {
            if (!base.ValidateEntity(entity))
                return false;

            if (entity.Student == null)
            {
                // Messages are appended to InvWarnning and checking stops at the first failure, so
                // only one of the two missing fields is reported.
                InvWarnning += "Student不能为空";
                return false;
            }

            if (entity.FamilyRelation == null)
            {
                InvWarnning += "FamilyRelation不能为空";
                return false;
            }

            return true;
        }

        #endregion 私有方法

        #region 公共方法

        /// <summary>
        /// 根据学生查询所有学生家庭成员实体
        /// </summary>
        /// <param name="stu">学生</param>
        /// <returns>家庭成员实体</returns>
        public List<StudentFamilyMember> AllEntityByStudent(Student stu)
        {
            ParamInfo pr = new ParamInfo();
            pr.Name = "Student";
            pr.Value = stu;
            IList<StudentFamilyMember> familyMembers = _entBroker.FindAll(pr);
            List<StudentFamilyMember> backFamilyMembers = new List<StudentFamilyMember>();
            
            if (familyMembers!=null)
            {
                foreach (StudentFamilyMember tempItem in familyMembers)
                {
                    // Each returned member has its Student cleared before it is handed back, so
                    // the result carries no link back to the student. A null result from the
                    // broker yields an empty list.
                    tempItem.Student = null;
                    backFamilyMembers.Add(tempItem);
                }
            }

            return backFamilyMembers;
        }

        public StudentFamilyMember GetEntityByID(int entityID)
        {
            Dictionary<String, Object> searchParams = new Dictionary<string, object>();
            // Looks up by the FamilyMemberId key through the base class's dictionary-based
            // GetEntityFromID.
            searchParams.Add("FamilyMemberId", entityID);
            return GetEntityFromID(searchParams);
        }

        #endregion 公共方法
    }
}
