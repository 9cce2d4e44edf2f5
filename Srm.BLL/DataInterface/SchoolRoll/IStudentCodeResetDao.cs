/*
 * Per-grade storage for student code resets: a resettable flag that can be read, locked or
 * unlocked, and the reset itself.
 */
using System;

namespace Srm.BLL.DataInterface.SchoolRoll
{
    public interface IStudentCodeResetDao
    {
        Boolean IfStudentCodeResetable(Int32 gradeId);

        void LockStudentCodeResetable(Int32 gradeId);

        void UnlockStudentCodeResetable(Int32 gradeId);

        void ResetStudentCode(Int32 gradeId);
    }
}
