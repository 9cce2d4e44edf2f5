/*
 * Storage for ErsGraduateExamine records with int keys, plus a list of all records for one student
 * id.
 */
using System.Collections.Generic;

using Srm.Model.DTO.SchoolRoll.Ers;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.SchoolRoll.Ers
{
    public interface IErsGraduateExamineDao : IGenericDao<ErsGraduateExamine, int>
    {
        List<ErsGraduateExamine> GetErsGraduateExamineByStudentId(string studentId);
    }
}
