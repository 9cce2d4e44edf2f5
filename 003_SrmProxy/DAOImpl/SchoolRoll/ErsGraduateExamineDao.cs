/*
 * Finds a student's Ers exam results through the broker by matching StudentId. Add, edit, remove
 * and the single-entity read come from GenericDao.
 */
using System.Collections.Generic;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.SchoolRoll.Ers;
using Srm.Model.DTO.SchoolRoll.Ers;
using Srm.Proxy.DAOImpl.Generic;

namespace Srm.Proxy.DAOImpl.SchoolRoll
{
    /// <summary>
    /// A student's Ers exam results; Add writes the new ExamId back.
    /// </summary>
    public class ErsGraduateExamineDao : GenericDao<ErsGraduateExamine, int>, IErsGraduateExamineDao
    {
        public List<ErsGraduateExamine> GetErsGraduateExamineByStudentId(string studentId)
        {
            ParamInfo param = new ParamInfo();
            param.Name = "StudentId";
            param.Value = studentId;
            // The cast throws if the broker's FindAll returns anything other than a List.
            return (List<ErsGraduateExamine>)broker.FindAll(param);
        }
    }
}
