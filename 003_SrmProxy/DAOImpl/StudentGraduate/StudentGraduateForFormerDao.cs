using Srm.BLL.DataInterface.StudentGraduate;

namespace Srm.Proxy.DAOImpl.StudentGraduate
{
    /// <summary>
    /// The graduates of former years (table StudentGraduateForFormer).
    /// </summary>
    public class StudentGraduateForFormerDao : StudentGraduateStore, IStudentGraduateForFormerDao
    {
        public StudentGraduateForFormerDao() : base("StudentGraduateForFormer")
        {
        }
    }
}
