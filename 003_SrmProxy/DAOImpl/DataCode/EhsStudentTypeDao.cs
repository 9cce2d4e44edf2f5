/*
 * Code-table DAO for EhsStudentType with a string key; all of its behaviour comes from GenericDao
 * unchanged.
 */
using Srm.BLL.DataInterface.DataCode.Ehs;
using Srm.Model.DTO.DataCode.Ehs;
using Srm.Proxy.DAOImpl.Generic;

namespace Srm.Proxy.DAOImpl.DataCode
{
    public class EhsStudentTypeDao : GenericDao<EhsStudentType, string>, IEhsStudentTypeDao
    {
    }
}
