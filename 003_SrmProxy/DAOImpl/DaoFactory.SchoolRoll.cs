/*
 * Adds the school-roll getters to DaoFactory, each returning a new DAO as its BLL interface. The
 * Ehs and Ers getters return interfaces from their own sub-namespaces, but GetDao still finds them
 * only by method name, so two getters with the same name in different areas would clash.
 */
using Srm.Proxy.DAOImpl.SchoolRoll;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.SchoolRoll.IStudentClassHistoryDao GetStudentClassHistoryDao()
        {
            return new StudentClassHistoryDao();
        }

        public Srm.BLL.DataInterface.SchoolRoll.IWaitingAssignClassDao GetWaitingAssignClassDao()
        {
            return new WaitingAssignClassDao();
        }

        public Srm.BLL.DataInterface.SchoolRoll.IOutsideStudentApplyDao GetOutsideStudentApplyDao()
        {
            return new OutsideStudentApplyDao();
        }

        public Srm.BLL.DataInterface.SchoolRoll.IStudentCodeResetDao GetStudentCodeResetDao()
        {
            return new StudentCodeResetDao();
        }

        public Srm.BLL.DataInterface.SchoolRoll.IAffirmAreaStudentControlDao GetAffirmAreaStudentControlDao()
        {
            return new AffirmAreaStudentControlDao();
        }

        public Srm.BLL.DataInterface.SchoolRoll.IStudentMatriculateApplyDao GetStudentMatriculateApplyDao()
        {
            return new StudentMatriculateApplyDao();
        }

        public Srm.BLL.DataInterface.SchoolRoll.Ehs.IEhsStudentInfoDao GetEhsStudentInfoDao()
        {
            return new EhsStudentInfoDao();
        }

        public Srm.BLL.DataInterface.SchoolRoll.Ers.IErsGraduateExamineDao GetErsGraduateExamineDao()
        {
            return new ErsGraduateExamineDao();
        }

        public Srm.BLL.DataInterface.SchoolRoll.Ers.IErsStudentInfoDao GetErsStudentInfoDao()
        {
            return new ErsStudentInfoDao();
        }
    }
}
