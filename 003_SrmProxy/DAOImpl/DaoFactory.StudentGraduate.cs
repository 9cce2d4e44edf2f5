using System;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.StudentGraduate.IStudentGraduateDao GetStudentGraduateDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.StudentGraduate.IStudentGraduateForFormerDao GetStudentGraduateForFormerDao()
        {
            throw new NotImplementedException();
        }
    }
}
