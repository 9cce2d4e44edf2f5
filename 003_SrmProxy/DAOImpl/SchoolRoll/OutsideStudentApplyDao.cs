/*
 * Lists the applications stored under one OrgId by matching that field through the broker. Other
 * persistence comes from GenericDao.
 */
using System.Collections.Generic;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.SchoolRoll;
using Srm.Model.DTO.SchoolRoll;
using Srm.Proxy.DAOImpl.Generic;

namespace Srm.Proxy.DAOImpl.SchoolRoll
{
    /// <summary>
    /// Applications of students from other districts, one per student.
    /// </summary>
    public class OutsideStudentApplyDao : GenericDao<OutsideStudentApply, string>, IOutsideStudentApplyDao
    {
        public List<OutsideStudentApply> GetOutsideStudentAppliesByOrgId(int orgId)
        {
            ParamInfo param = new ParamInfo();
            param.Name = "OrgId";
            param.Value = orgId;
            // The cast throws if FindAll returns anything other than a List.
            return (List<OutsideStudentApply>)broker.FindAll(param);
        }
    }
}
