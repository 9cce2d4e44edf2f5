/*
 * Declares checks for unfinished abnormal processes and back-to-school eligibility per student.
 */
namespace Srm.BLL.AbnormalProcess
{
    public interface IAbnormalProcessCommonMethod
    {
        bool HasNotFinishAbnormalProcess(string studentId);
        bool CanBeBackToSchool(string studentId);
    }
}
