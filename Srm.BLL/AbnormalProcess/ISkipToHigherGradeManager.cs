using Srm.Model.DTO.AbnormalProcess;
using System.Collections.Generic;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 年级跳级管理接口
    /// </summary>
    public interface ISkipToHigherGradeManager
    {
        /// <summary>
        /// 申请年级跳级
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        SkipToHigherGrade ApplySkipToHigherGrade(SkipToHigherGrade abnormalProcess);
        /// <summary>
        /// 修改跳级信息
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        bool EditSkipToHigherGrade(SkipToHigherGrade abnormalProcess);
        /// <summary>
        /// 撤销跳级
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelSkipToHigherGrade(int abnormalId);
        /// <summary>
        /// 审核跳级
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="auditAccountId"></param>
        /// <param name="agree"></param>
        /// <param name="auditRemark"></param>
        /// <returns></returns>
        bool AuditSkipToHigherGrade(int abnormalId, int auditAccountId, bool agree, string auditRemark);
        /// <summary>
        /// 获取跳级信息
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        SkipToHigherGrade GetSkipToHigherGrade(int abnormalId);
        /// <summary>
        /// 得到某学校的跳级列表
        /// </summary>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        List<SkipToHigherGrade> GetSkipToHigherGradesBySchoolId(int schoolId);
        /// <summary>
        /// 得到审核人为accountId的跳级列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        List<SkipToHigherGrade> GetSkipToHigherGradesByAuditAcountId(int accountId);
        /// <summary>
        /// 获取跳级列表
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        List<SkipToHigherGrade> FindSkipToHigherGrades(AbnormalProcessCriteria criteria);
    }
}
