/*
 * Handles discontinued studies, adding the names of the continue class and the continue schooling
 * grade.
 */
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;

namespace Srm.Proxy.DAOImpl.AbnormalProcess
{
    /// <summary>
    /// Discontinued studies. A new one without DiscontinueStatus starts NotAudit, as its audit needs.
    /// </summary>
    public class DiscontinueStudyingDao : AbnormalProcessDao<DiscontinueStudying>, IDiscontinueStudyingDao
    {
        public DiscontinueStudyingDao() : base(AbnormalProcessType.DiscontinueStudying)
        {
            // Stored names win; otherwise the class name comes from ContinueClassId and the grade
            // name from ContinueSchoolingGradeId.
            ExtraSelect = ", COALESCE(t.ContinueClassName, tc.ClassName) AS ContinueClassName"
                + ", COALESCE(t.ContinueSchoolingGradeName, tsg.GradeName) AS ContinueSchoolingGradeName";
            ExtraJoin = " LEFT JOIN Class tc ON tc.ClassId = t.ContinueClassId"
                + " LEFT JOIN SchoolingGrade tsg ON tsg.SchoolingGradeId = t.ContinueSchoolingGradeId";
        }

        public override DiscontinueStudying Add(DiscontinueStudying entity)
        {
            // 0 stands for an unset status, and a status the caller set is kept; base.Add then
            // fills in the shared status and the date.
            if (entity.DiscontinueStatus == 0)
            {
                entity.DiscontinueStatus = DiscontinueStatus.NotAudit;
            }
            return base.Add(entity);
        }
    }
}
