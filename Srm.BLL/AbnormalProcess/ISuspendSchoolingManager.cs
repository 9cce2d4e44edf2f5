using Srm.Model.DTO.AbnormalProcess;
using System.Collections.Generic;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 辍学管理接口
    /// </summary>
    public interface ISuspendSchoolingManager
    {
        /// <summary>
        /// 申请辍学
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        SuspendSchooling ApplySuspendSchooling(SuspendSchooling abnormalProcess);
        /// <summary>
        /// 修改辍学信息
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        bool EditSuspendSchooling(SuspendSchooling abnormalProcess);
        /// <summary>
        /// 撤销辍学
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelSuspendSchooling(int abnormalId);
        /// <summary>
        /// 审核辍学
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="auditAccountId"></param>
        /// <param name="agree"></param>
        /// <param name="auditRemark"></param>
        /// <returns></returns>
        bool AuditSuspendSchooling(int abnormalId, int auditAccountId, bool agree, string auditRemark);
        /// <summary>
        /// 撤销审核
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelSuspendSchoolingAudit(int abnormalId);
        /// <summary>
        /// 获取辍学信息
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        SuspendSchooling GetSuspendSchooling(int abnormalId);
        /// <summary>
        /// 得到某学校的辍学列表
        /// </summary>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        List<SuspendSchooling> GetSuspendSchoolingsBySchoolId(int schoolId);
        /// <summary>
        /// 得到审核人为accountId的辍学列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        List<SuspendSchooling> GetSuspendSchoolingsByAuditAcountId(int accountId);
        /// <summary>
        /// 获取辍学列表
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        List<SuspendSchooling> FindSuspendSchoolings(AbnormalProcessCriteria criteria);
    }
}
