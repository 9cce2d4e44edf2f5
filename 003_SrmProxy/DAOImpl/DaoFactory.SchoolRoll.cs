using System;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.SchoolRoll.IStudentClassHistoryDao GetStudentClassHistoryDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.SchoolRoll.IWaitingAssignClassDao GetWaitingAssignClassDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.SchoolRoll.IOutsideStudentApplyDao GetOutsideStudentApplyDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.SchoolRoll.IStudentCodeResetDao GetStudentCodeResetDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.SchoolRoll.IAffirmAreaStudentControlDao GetAffirmAreaStudentControlDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.SchoolRoll.IStudentMatriculateApplyDao GetStudentMatriculateApplyDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.SchoolRoll.Ehs.IEhsStudentInfoDao GetEhsStudentInfoDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.SchoolRoll.Ers.IErsGraduateExamineDao GetErsGraduateExamineDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.SchoolRoll.Ers.IErsStudentInfoDao GetErsStudentInfoDao()
        {
            throw new NotImplementedException();
        }
    }
}
