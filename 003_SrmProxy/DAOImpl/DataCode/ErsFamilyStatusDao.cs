/*
 * Code-table DAO for ErsFamilyStatus with a string key; all of its behaviour comes from GenericDao
 * unchanged.
 */
using Srm.BLL.DataInterface.DataCode.Ers;
using Srm.Model.DTO.DataCode.Ers;
using Srm.Proxy.DAOImpl.Generic;

namespace Srm.Proxy.DAOImpl.DataCode
{
    public class ErsFamilyStatusDao : GenericDao<ErsFamilyStatus, string>, IErsFamilyStatusDao
    {
    }
}
