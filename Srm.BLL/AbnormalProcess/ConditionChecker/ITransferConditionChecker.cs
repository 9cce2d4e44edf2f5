using Srm.Model.DataCode;

namespace Srm.BLL.AbnormalProcess.ConditionChecker
{
    /// <summary>
    /// 检查转学条件的通用接口
    /// </summary>
    public interface ITransferConditionChecker
    {
        /// <summary>
        /// 检查跨地域转学条件
        /// </summary>
        /// <param name="studentId"></param>
        /// <param name="outSchoolId"></param>
        /// <param name="inSchoolId"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        bool CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, ref string reason);
        /// <summary>
        /// 检查转学条件
        /// </summary>
        /// <param name="studentId"></param>
        /// <param name="outSchoolId"></param>
        /// <param name="inSchoolId"></param>
        /// <param name="transferType"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        bool CheckTransferCondition(string studentId, int outSchoolId, int inSchoolId, TransferType transferType, ref string reason);
    }
}
