/*
 * Wraps the DAO calls that read, set and clear a per-school lock on the area student-number rules,
 * turning exceptions into logged results. All three calls take the school id as their only key,
 * and each gets a fresh DAO from DaoFactory.
 */
using System;
using Srm.BLL.DataInterface.DaoHelper;
using Gxi.Log;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// 区域学生编号管理业务逻辑
    /// </summary>
    public class AffirmAreaStudentControlManager : IAffirmAreaStudentControlManager
    {
        /// <summary>
        /// 日志辅助类对象
        /// </summary>
        private LogHelper logHelper = new LogHelper(typeof(AffirmAreaStudentControlManager));

        #region IAffirmAreaStudentControlManager 成员

        /// <summary>
        /// 根据学校ID判断指定学校的区域学生编号生成规则是否被锁定
        /// </summary>
        /// <returns>true：表示已经锁定，不允许再修改相关设置项；false:没有锁定</returns>
        bool IAffirmAreaStudentControlManager.IfLockAffirmAreaStudentControl(int schoolId)
        {
            // Any error is logged and reported as "locked", so a failure to read the lock does not
            // let settings be edited.
            try
            {
                return DaoFactory.GetAffirmAreaStudentControlDao().IfLockAffirmAreaStudentControl(schoolId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return true;
            }
        }

        /// <summary>
        /// 根据学校ID锁定指定学校的区域学生编号生成控制
        /// </summary>
        /// <returns>true：成功；false:失败</returns>
        bool IAffirmAreaStudentControlManager.LockAffirmAreaStudentControl(int schoolId)
        {
            try
            {
                // True means only that the DAO call returned without throwing, since the DAO
                // returns no value to check; an error is logged and reported as false.
                DaoFactory.GetAffirmAreaStudentControlDao().LockAffirmAreaStudentControl(schoolId);
                return true;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        /// <summary>
        /// 根据学校ID解锁指定学校的区域学生编号生成控制
        /// </summary>
        /// <returns>true：成功；false:失败</returns>
        bool IAffirmAreaStudentControlManager.UnlockAffirmAreaStudentControl(int schoolId)
        {
            try
            {
                // Same contract as locking: success is the absence of an exception.
                DaoFactory.GetAffirmAreaStudentControlDao().UnlockAffirmAreaStudentControl(schoolId);
                return true;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }
        #endregion
    }
}
