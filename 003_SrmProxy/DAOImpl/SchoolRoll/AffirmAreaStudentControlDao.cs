/*
 * Keeps one IsLocked flag per school in AffirmAreaStudentControl. Locking and unlocking both go
 * through SetLock, which writes the flag with INSERT OR REPLACE, so there is no separate create
 * step.
 */
using Srm.BLL.DataInterface.SchoolRoll;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.SchoolRoll
{
    /// <summary>
    /// A school's lock on its area-student confirmation; a school without a row is unlocked.
    /// </summary>
    public class AffirmAreaStudentControlDao : IAffirmAreaStudentControlDao
    {
        public bool IfLockAffirmAreaStudentControl(int schoolId)
        {
            // A missing row makes Scalar return no value, which ToBool reads as unlocked.
            return SrmDatabase.ToBool(SrmDatabase.Scalar("SELECT IsLocked FROM AffirmAreaStudentControl WHERE SchoolId = @SchoolId",
                "@SchoolId", schoolId));
        }

        public void LockAffirmAreaStudentControl(int schoolId)
        {
            SetLock(schoolId, true);
        }

        public void UnlockAffirmAreaStudentControl(int schoolId)
        {
            SetLock(schoolId, false);
        }

        private static void SetLock(int schoolId, bool locked)
        {
            // Repeating a lock or an unlock writes the same row again instead of failing.
            SrmDatabase.Execute("INSERT OR REPLACE INTO AffirmAreaStudentControl (SchoolId, IsLocked) VALUES (@SchoolId, @IsLocked)",
                "@SchoolId", schoolId, "@IsLocked", locked);
        }
    }
}
