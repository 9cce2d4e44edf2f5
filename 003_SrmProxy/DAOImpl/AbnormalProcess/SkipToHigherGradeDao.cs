using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;

namespace Srm.Proxy.DAOImpl.AbnormalProcess
{
    /// <summary>
    /// Skips to a higher grade; the target grade comes from the target class when not stored.
    /// </summary>
    public class SkipToHigherGradeDao : AbnormalProcessDao<SkipToHigherGrade>, ISkipToHigherGradeDao
    {
        public SkipToHigherGradeDao() : base(AbnormalProcessType.SkipToHigherGrade)
        {
            ExtraSelect = ClassSelect + GradeSelect;
            ExtraJoin = ClassJoin + GradeJoin;
        }
    }
}
