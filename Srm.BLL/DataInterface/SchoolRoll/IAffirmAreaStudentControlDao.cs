/*
 * Holds a per-school flag that IfLockAffirmAreaStudentControl reads and that the Lock and Unlock
 * calls change.
 */
using System;

namespace Srm.BLL.DataInterface.SchoolRoll
{
    public interface IAffirmAreaStudentControlDao
    {
        /// <summary>
        /// 判断指定学校是否已开启入学确认管理
        /// </summary>
        /// <param name="schoolId">学校ID</param>
        Boolean IfLockAffirmAreaStudentControl(Int32 schoolId);

        /// <summary>
        /// Lock and Unlock return void, so a caller learns the new state only by calling
        /// IfLockAffirmAreaStudentControl again.
        /// </summary>
        void LockAffirmAreaStudentControl(Int32 schoolId);

        void UnlockAffirmAreaStudentControl(Int32 schoolId);
    }
}
