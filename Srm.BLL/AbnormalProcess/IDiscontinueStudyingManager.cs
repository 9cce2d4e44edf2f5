using Srm.Model.DTO.AbnormalProcess;
using System.Collections.Generic;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 休学管理接口
    /// </summary>
    public interface IDiscontinueStudyingManager
    {
        /// <summary>
        /// 申请休学
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        DiscontinueStudying ApplyDiscontinueStudying(DiscontinueStudying abnormalProcess);
        /// <summary>
        /// 修改休学信息
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        bool EditDiscontinueStudying(DiscontinueStudying abnormalProcess);
        /// <summary>
        /// 撤销休学
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelDiscontinueStudying(int abnormalId);
        /// <summary>
        /// 审核休学
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="auditAccountId"></param>
        /// <param name="agree"></param>
        /// <param name="auditRemark"></param>
        /// <returns></returns>
        bool AuditDiscontinueStudying(int abnormalId, int auditAccountId, bool agree, string auditRemark);
        /// <summary>
        /// 撤销审核
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelDiscontinueStudyingAudit(int abnormalId);
        /// <summary>
        /// 为返回名单中的学生选择班级
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="classId"></param>
        /// <returns></returns>
        bool SelectClass(int abnormalId, int classId);
        /// <summary>
        /// 获取休学信息
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        DiscontinueStudying GetDiscontinueStudying(int abnormalId);
        /// <summary>
        /// 得到某学校的休学列表
        /// </summary>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        List<DiscontinueStudying> GetDiscontinueStudyingsBySchoolId(int schoolId);
        /// <summary>
        /// 得到审核人为accountId的休学列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        List<DiscontinueStudying> GetDiscontinueStudyingsByAuditAcountId(int accountId);
        /// <summary>
        /// 获取休学列表
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        List<DiscontinueStudying> FindDiscontinueStudyings(AbnormalProcessAccessCriteria criteria);
    }
}
