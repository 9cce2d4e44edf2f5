/*
 * Adds the student-graduate getters to DaoFactory, each returning a new DAO as its BLL interface.
 */
using Srm.Proxy.DAOImpl.StudentGraduate;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.StudentGraduate.IStudentGraduateDao GetStudentGraduateDao()
        {
            return new StudentGraduateDao();
        }

        public Srm.BLL.DataInterface.StudentGraduate.IStudentGraduateForFormerDao GetStudentGraduateForFormerDao()
        {
            return new StudentGraduateForFormerDao();
        }
    }
}
