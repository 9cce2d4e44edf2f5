using Srm.Model.DTO.AbnormalProcess;
using System.Collections.Generic;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 死亡管理接口
    /// </summary>
    public interface IDeathManager
    {
        /// <summary>
        /// 申请死亡
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        Death ApplyDeath(Death abnormalProcess);
        /// <summary>
        /// 修改死亡信息
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        bool EditDeath(Death abnormalProcess);
        /// <summary>
        /// 撤销死亡
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelDeath(int abnormalId);
        /// <summary>
        /// 审核死亡
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="auditAccountId"></param>
        /// <param name="agree"></param>
        /// <param name="auditRemark"></param>
        /// <returns></returns>
        bool AuditDeath(int abnormalId, int auditAccountId, bool agree, string auditRemark);
        /// <summary>
        /// 撤销审核
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelDeathAudit(int abnormalId);
        /// <summary>
        /// 获取死亡信息
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        Death GetDeath(int abnormalId);
        /// <summary>
        /// 得到某学校的死亡列表
        /// </summary>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        List<Death> GetDeathesBySchoolId(int schoolId);
        /// <summary>
        /// 得到审核人为accountId的死亡列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        List<Death> GetDeathesByAuditAcountId(int accountId);
        /// <summary>
        /// 获取死亡列表
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        List<Death> FindDeathes(AbnormalProcessCriteria criteria);
    }
}
