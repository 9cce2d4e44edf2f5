/*
 * Reads and writes returns to school, adding class names and the suspension each return ends.
 */
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;

namespace Srm.Proxy.DAOImpl.AbnormalProcess
{
    /// <summary>
    /// Returns to school, loaded with the suspension they end and the class names.
    /// </summary>
    public class BackToSchoolDao : AbnormalProcessDao<BackToSchool>, IBackToSchoolDao
    {
        public BackToSchoolDao() : base(AbnormalProcessType.BackToSchool)
        {
            // Class code and name fall back to the Class row of ClassId.
            ExtraSelect = ClassSelect;
            ExtraJoin = ClassJoin;
        }

        protected override void Loaded(BackToSchool entity)
        {
            base.Loaded(entity);
            // The suspension is read through its own DAO only when an id is set; if that row is
            // missing, the current value is kept.
            if (entity.SuspendSchoolingId.HasValue)
            {
                entity.SuspendSchooling = new SuspendSchoolingDao().GetEntity(entity.SuspendSchoolingId.Value) ?? entity.SuspendSchooling;
            }
        }
    }
}
