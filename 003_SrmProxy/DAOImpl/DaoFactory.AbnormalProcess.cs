/*
 * Adds the abnormal-process getters to DaoFactory. Each call builds a new DAO and returns it as
 * its BLL interface, so nothing is cached or shared between callers. The method names also serve
 * as lookup keys: DaoFactory.GetDao finds a getter by "Get" plus the name it is given, so renaming
 * a getter changes the name callers must pass.
 */
using Srm.Proxy.DAOImpl.AbnormalProcess;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.AbnormalProcess.IBackToSchoolDao GetBackToSchoolDao()
        {
            // This returns a fresh instance on every call; callers that need the same one must
            // keep the reference.
            return new BackToSchoolDao();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.ISuspendSchoolingDao GetSuspendSchoolingDao()
        {
            return new SuspendSchoolingDao();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.ITransferInDao GetTransferInDao()
        {
            return new TransferInDao();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.ITransferOutDao GetTransferOutDao()
        {
            return new TransferOutDao();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.IFailToNextGradeDao GetFailToNextGradeDao()
        {
            return new FailToNextGradeDao();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.ISkipToHigherGradeDao GetSkipToHigherGradeDao()
        {
            return new SkipToHigherGradeDao();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.ILeaveSchoolDao GetLeaveSchoolDao()
        {
            return new LeaveSchoolDao();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.IDeathDao GetDeathDao()
        {
            return new DeathDao();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.IDiscontinueStudyingDao GetDiscontinueStudyingDao()
        {
            return new DiscontinueStudyingDao();
        }
    }
}
