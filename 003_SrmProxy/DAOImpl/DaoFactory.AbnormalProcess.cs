using System;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.AbnormalProcess.IBackToSchoolDao GetBackToSchoolDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.ISuspendSchoolingDao GetSuspendSchoolingDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.ITransferInDao GetTransferInDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.ITransferOutDao GetTransferOutDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.IFailToNextGradeDao GetFailToNextGradeDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.ISkipToHigherGradeDao GetSkipToHigherGradeDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.ILeaveSchoolDao GetLeaveSchoolDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.IDeathDao GetDeathDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.AbnormalProcess.IDiscontinueStudyingDao GetDiscontinueStudyingDao()
        {
            throw new NotImplementedException();
        }
    }
}
