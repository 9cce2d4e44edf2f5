/*
 * Storage for EhsStudentInfo keyed by string id, with an extra lookup by student code.
 */
using Srm.Model.DTO.SchoolRoll.Ehs;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.SchoolRoll.Ehs
{
    public interface IEhsStudentInfoDao : IGenericDao<EhsStudentInfo, string>
    {
        EhsStudentInfo GetEhsStudentInfoByStudentCode(string studentCode);
    }
}
