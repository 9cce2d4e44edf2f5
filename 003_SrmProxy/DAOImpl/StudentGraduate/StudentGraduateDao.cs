using Srm.BLL.DataInterface.StudentGraduate;

namespace Srm.Proxy.DAOImpl.StudentGraduate
{
    /// <summary>
    /// The current graduates (table StudentGraduate).
    /// </summary>
    public class StudentGraduateDao : StudentGraduateStore, IStudentGraduateDao
    {
        public StudentGraduateDao() : base("StudentGraduate")
        {
        }
    }
}
