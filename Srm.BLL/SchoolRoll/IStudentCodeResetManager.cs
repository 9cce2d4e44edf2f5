/*
 * Business counterpart of IStudentCodeResetDao in which lock, unlock and reset return a Boolean
 * instead of void.
 */
namespace Srm.BLL.SchoolRoll
{
    public interface IStudentCodeResetManager
    {
        bool IfStudentCodeResetable(int gradeId);

        bool LockStudentCodeResetable(int gradeId);

        bool UnlockStudentCodeResetable(int gradeId);

        bool ResetStudentCode(int gradeId);
    }
}
