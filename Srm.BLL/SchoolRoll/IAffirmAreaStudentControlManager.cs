using System;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// Per-school enrolment-confirmation control. Unlike the DAO methods, lock and unlock here
    /// return a Boolean.
    /// </summary>
    public interface IAffirmAreaStudentControlManager
    {
        /// <summary>
        /// 判断本学校是否已开启入学确认管理
        /// 已开启将无法进行非管理行入学确认
        /// </summary>
        /// <param name="schoolId">要判断的学校</param>
        Boolean IfLockAffirmAreaStudentControl(Int32 schoolId);

        /// <summary>
        /// 管理员开启入学确认管理
        /// </summary>
        Boolean LockAffirmAreaStudentControl(Int32 schoolId);

        /// <summary>
        /// 管理员解除入学确认管理
        /// </summary>
        Boolean UnlockAffirmAreaStudentControl(Int32 schoolId);
    }
}
