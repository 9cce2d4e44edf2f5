/*
 * Storage for ErsStudentInfo keyed by string id, with an extra lookup by student code.
 */
using Srm.Model.DTO.SchoolRoll.Ers;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.SchoolRoll.Ers
{
    public interface IErsStudentInfoDao : IGenericDao<ErsStudentInfo, string>
    {
        ErsStudentInfo GetErsStudentInfoByStudentCode(string studentCode);
    }
}
