using Gxi.Log;
using System;

namespace Srm.BLL.AbnormalProcess
{
    /// <summary>
    /// 学生异动时常用到的方法
    /// </summary>
    public class AbnormalProcessCommonMethod : IAbnormalProcessCommonMethod
    {
        /// <summary>
        /// Log entries are tagged with the DeathManager type, not this class.
        /// </summary>
        private LogHelper logHelper = new LogHelper(typeof(DeathManager));
        /// <summary>
        /// 查找学生是否存在未完结的异动记录
        /// </summary>
        /// <param name="studentId"></param>
        /// <returns></returns>
        bool IAbnormalProcessCommonMethod.HasNotFinishAbnormalProcess(string studentId)
        {
            try
            {
                return AbnormalProcessHelper.HasNotFinishAbnormalProcess(studentId);
            }
            catch (Exception ex)
            {
                // On error this returns true, which reports an unfinished process and so blocks
                // further changes.
                logHelper.Log(ex, true);
                //出错时返回true
                return true;
            }
        }
        /// <summary>
        /// 判断复学异动自动操作是否能被执行
        /// </summary>
        /// <param name="studentId"></param>
        /// <returns></returns>
        bool IAbnormalProcessCommonMethod.CanBeBackToSchool(string studentId)
        {
            try
            {
                return AbnormalProcessHelper.CanBeBackToSchool(studentId);
            }
            catch (Exception ex)
            {
                // On error this returns false, so the back-to-school operation does not run.
                logHelper.Log(ex, true);
                //出错时返回false
                return false;
            }
        }
    }
}
