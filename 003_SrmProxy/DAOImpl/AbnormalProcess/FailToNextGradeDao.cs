using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;

namespace Srm.Proxy.DAOImpl.AbnormalProcess
{
    /// <summary>
    /// Repeats of a grade; the target grade comes from the target class when not stored.
    /// </summary>
    public class FailToNextGradeDao : AbnormalProcessDao<FailToNextGrade>, IFailToNextGradeDao
    {
        public FailToNextGradeDao() : base(AbnormalProcessType.FailToNextGrade)
        {
            ExtraSelect = ClassSelect + GradeSelect;
            ExtraJoin = ClassJoin + GradeJoin;
        }
    }
}
