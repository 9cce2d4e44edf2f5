/*
 * Handles leaving school through the shared two-row storage, with no derived columns or linked
 * records.
 */
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;

namespace Srm.Proxy.DAOImpl.AbnormalProcess
{
    public class LeaveSchoolDao : AbnormalProcessDao<LeaveSchool>, ILeaveSchoolDao
    {
        public LeaveSchoolDao() : base(AbnormalProcessType.LeaveSchool)
        {
        }
    }
}
