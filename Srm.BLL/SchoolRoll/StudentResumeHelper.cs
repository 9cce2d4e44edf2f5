/*
 * Manages a student's resume entries on top of BaseSchoolRoll. Validation adds a required Student
 * and date-range checks, and lookups and deletes go either by resume ID or by the owning student.
 */
using System.Collections.Generic;
using Srm.Model.SchoolRoll;
using Gxi.Orm.EntityBroker;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// 学生简历管理
    /// </summary>
    public class StudentResumeHelper:BaseSchoolRoll<StudentResume>,ISearchEntity<StudentResume>
    {
        /// <summary>
        /// 学生简历管理构造
        /// </summary>
        public StudentResumeHelper() : base()
        {
            
        }
        #region ISchoolRoll<StudentResume> 成员
        /// <summary>
        /// 验证对象
        /// </summary>
        /// <param name="entity">被验证的对象</param>
        /// <returns>结果（true:通过验证；false:未通过验证）</returns>
        protected override bool ValidateEntity(StudentResume entity)
        {
            // The checks stop at the first failure, so InvWarnning carries a single message.
            bool b = base.ValidateEntity(entity);
            if (!b) { return false; }
            if (entity.Student == null) { this.InvWarnning += "Student不能为空"; return false; }

            b = base.ValidateSmallDateTime(entity.StartDate);
            if (!b) { return false; }

            // A missing EndDate is allowed; a present one must fall in the same range as
            // StartDate.
            b = ((entity.EndDate == null) || base.ValidateSmallDateTime(entity.EndDate.Value));
            if (!b) { return false; }

            return true;
        }
        #endregion

        #region IEntityHelper<StudentResume> 成员
        /// <summary>
        /// 找到指定学生的简历
        /// </summary>
        /// <param name="stu">学生</param>
        /// <returns>简历</returns>
        public List<StudentResume> AllEntityByStudent(Student stu)
        {
            ParamInfo paramInfo = new ParamInfo();
            paramInfo.Name = "Student";
            paramInfo.Value = stu;

            // The query uses the Student object itself as the condition, not its ID.
            IList < StudentResume> list= this._entBroker.FindAll(new ParamInfo[] { paramInfo });
            List<StudentResume> returnList = new List<StudentResume>();
            if (list != null)
            {
                foreach (StudentResume item in list)
                {
                    //去掉自连接类，解决循环序列化错误
                    item.Student = null;
                    // Because Student is cleared, a resume from this list fails ValidateEntity if
                    // it is passed back to EditEntity unchanged.
                    returnList.Add(item);
                }
            }
            return returnList;
        }

 
        /// <summary>
        /// 删除简历
        /// </summary>
        /// <param name="resumeId">简历ID</param>
        /// <returns>是/否</returns>
        public bool DeleteResume(int resumeId)
        {
            Dictionary<string, object> paramColl = new Dictionary<string, object>();
            paramColl.Add("ResumeId", resumeId);

            // Looks the resume up by ResumeId, then hands whatever was found to RemoveEntity,
            // which does no validation.
            return base.RemoveEntity(base.GetEntityFromID(paramColl));
        }
        /// <summary>
        /// 根据简历ID查找简历
        /// </summary>
        /// <param name="entityID">简历ID</param>
        /// <returns>简历</returns>
        public StudentResume GetEntityByID(int entityID)
        {
            Dictionary<string, object> paramColl = new Dictionary<string, object>();
            paramColl.Add("ResumeId", entityID);

            // A single ResumeId condition, passed through the base dictionary lookup.
            return base.GetEntityFromID(paramColl);
        }
        #endregion
    }
}
