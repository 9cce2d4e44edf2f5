using Srm.Model.DTO.AbnormalProcess;
using System.Collections.Generic;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 复学管理接口
    /// </summary>
    public interface IBackToSchoolManager
    {
        /// <summary>
        /// 申请复学
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        BackToSchool ApplyBackToSchool(BackToSchool abnormalProcess);
        /// <summary>
        /// 修改复学信息
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        bool EditBackToSchool(BackToSchool abnormalProcess);
        /// <summary>
        /// 撤销复学
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelBackToSchool(int abnormalId);
        /// <summary>
        /// 审核复学
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="auditAccountId"></param>
        /// <param name="agree"></param>
        /// <param name="auditRemark"></param>
        /// <returns></returns>
        bool AuditBackToSchool(int abnormalId, int auditAccountId, bool agree, string auditRemark);
        /// <summary>
        /// 撤销审核
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelBackToSchoolAudit(int abnormalId);
        /// <summary>
        /// 为分班名单中的学生选择班级
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="classId"></param>
        /// <returns></returns>
        bool SelectClass(int abnormalId, int classId);
        /// <summary>
        /// 获取复学信息
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        BackToSchool GetBackToSchool(int abnormalId);
        /// <summary>
        /// 得到某学校的复学列表
        /// </summary>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        List<BackToSchool> GetBackToSchoolsBySchoolId(int schoolId);
        /// <summary>
        /// 得到审核人为accountId的复学列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        List<BackToSchool> GetBackToSchoolsByAuditAcountId(int accountId);
        /// <summary>
        /// 获取复学列表
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        List<BackToSchool> FindBackToSchools(AbnormalProcessCriteria criteria);
    }
}
