using Srm.Model.DTO.AbnormalProcess;
using System.Collections.Generic;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 年级留级管理接口
    /// </summary>
    public interface IFailToNextGradeManager
    {
        /// <summary>
        /// 申请年级留级
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        FailToNextGrade ApplyFailToNextGrade(FailToNextGrade abnormalProcess);
        /// <summary>
        /// 修改留级信息
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        bool EditFailToNextGrade(FailToNextGrade abnormalProcess);
        /// <summary>
        /// 撤销留级
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelFailToNextGrade(int abnormalId);
        /// <summary>
        /// 审核留级
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="auditAccountId"></param>
        /// <param name="agree"></param>
        /// <param name="auditRemark"></param>
        /// <returns></returns>
        bool AuditFailToNextGrade(int abnormalId, int auditAccountId, bool agree, string auditRemark);
        /// <summary>
        /// 获取留级信息
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        FailToNextGrade GetFailToNextGrade(int abnormalId);
        /// <summary>
        /// 得到某学校的留级列表
        /// </summary>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        List<FailToNextGrade> GetFailToNextGradesBySchoolId(int schoolId);
        /// <summary>
        /// 得到审核人为accountId的留级列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        List<FailToNextGrade> GetFailToNextGradesByAuditAcountId(int accountId);
        /// <summary>
        /// 获取留级列表
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        List<FailToNextGrade> FindFailToNextGrades(AbnormalProcessCriteria criteria);
    }
}
