using Srm.Model.DTO.AbnormalProcess;
using System.Collections.Generic;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 出国出境管理接口
    /// </summary>
    public interface ILeaveSchoolManager
    {
        /// <summary>
        /// 申请出国出境
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        LeaveSchool ApplyLeaveSchool(LeaveSchool abnormalProcess);
        /// <summary>
        /// 修改出国出境信息
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        bool EditLeaveSchool(LeaveSchool abnormalProcess);
        /// <summary>
        /// 撤销出国出境
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelLeaveSchool(int abnormalId);
        /// <summary>
        /// 审核出国出境
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="auditAccountId"></param>
        /// <param name="agree"></param>
        /// <param name="auditRemark"></param>
        /// <returns></returns>
        bool AuditLeaveSchool(int abnormalId, int auditAccountId, bool agree, string auditRemark);
        /// <summary>
        /// 撤销审核
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelLeaveSchoolAudit(int abnormalId);
        /// <summary>
        /// 获取出国出境信息
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        LeaveSchool GetLeaveSchool(int abnormalId);
        /// <summary>
        /// 得到某学校的出国出境列表
        /// </summary>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        List<LeaveSchool> GetLeaveSchoolsBySchoolId(int schoolId);
        /// <summary>
        /// 得到审核人为accountId的出国出境列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        List<LeaveSchool> GetLeaveSchoolsByAuditAcountId(int accountId);
        /// <summary>
        /// 获取出国出境列表
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        List<LeaveSchool> FindLeaveSchools(AbnormalProcessCriteria criteria);
    }
}
