using Srm.BLL.AbnormalProcess.ConditionChecker;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;
using System.Collections.Generic;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 转学管理接口
    /// </summary>
    public interface ITransferManager
    {
        /// <summary>
        /// 检查转学条件
        /// </summary>
        /// <param name="studentId"></param>
        /// <param name="outSchoolId"></param>
        /// <param name="inSchoolId"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        bool CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, out string reason);
        /// <summary>
        /// 检查转学条件
        /// </summary>
        /// <param name="studentId"></param>
        /// <param name="outSchoolId"></param>
        /// <param name="inSchoolId"></param>
        /// <param name="transferType"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        bool CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, TransferType transferType, out string reason);
        /// <summary>
        /// 申请转出
        /// </summary>
        /// <param name="transferOut"></param>
        /// <returns></returns>
        TransferOut ApplyTransferOut(TransferOut transferOut);
        /// <summary>
        /// 修改转出信息
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        bool EditTransferOut(TransferOut abnormalProcess);
        /// <summary>
        /// 修改转入信息
        /// </summary>
        /// <param name="abnormalProcess"></param>
        /// <returns></returns>
        bool EditTransferIn(TransferIn abnormalProcess);
        /// <summary>
        /// 撤销转出
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelTransferOut(int abnormalId);
        /// <summary>
        /// 确认转入
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="confirmAccountId"></param>
        /// <param name="agree"></param>
        /// <param name="inSchoolRemark"></param>
        /// <returns></returns>
        bool ConfirmTransferIn(int abnormalId, int confirmAccountId, bool agree, string inSchoolRemark);
        /// <summary>
        /// 转出审核
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="auditAccountId"></param>
        /// <param name="agree"></param>
        /// <param name="auditRemark"></param>
        /// <returns></returns>
        bool AuditTransferOut(int abnormalId, int auditAccountId, bool agree, string auditRemark);
        /// <summary>
        /// 撤销转出审核
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelTransferOutAudit(int abnormalId);
        /// <summary>
        /// 转入审核
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="auditAccountId"></param>
        /// <param name="agree"></param>
        /// <param name="auditRemark"></param>
        /// <returns></returns>
        bool AuditTransferIn(int abnormalId, int auditAccountId, bool agree, string auditRemark);
        /// <summary>
        /// 撤销转入审核
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        bool CancelTransferInAudit(int abnormalId);
        /// <summary>
        /// 为转入的学生选择班级
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <param name="classId"></param>
        /// <returns></returns>
        bool SelectTransferInClass(int abnormalId, int classId);
        /// <summary>
        /// 获取转出信息
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        TransferOut GetTransferOut(int abnormalId);
        /// <summary>
        /// 得到某学校的转出列表
        /// </summary>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        List<TransferOut> GetTransferOutsBySchoolId(int schoolId);
        /// <summary>
        /// 得到审核人为accountId的转出列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        List<TransferOut> GetTransferOutsByAuditAccountId(int accountId);
        /// <summary>
        /// 得到转出列表
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        List<TransferOut> FindTransferOuts(AbnormalProcessCriteria criteria);
        /// <summary>
        /// 获取转入信息
        /// </summary>
        /// <param name="abnormalId"></param>
        /// <returns></returns>
        TransferIn GetTransferIn(int abnormalId);
        /// <summary>
        /// 得到某学校的转入列表
        /// </summary>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        List<TransferIn> GetTransferInsBySchoolId(int schoolId);
        /// <summary>
        /// 得到审核人为accountId的转入列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        List<TransferIn> GetTransferInsByAuditAccountId(int accountId);
        /// <summary>
        /// 得到转入列表
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        List<TransferIn> FindTransferIns(AbnormalProcessCriteria criteria);
    }
}
