/*
 * Storage for schooling grades built on the generic DAO, adding single-result lookups by class id
 * and by grade id.
 */
using System;

using Srm.Model.Org;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.Org
{
    public interface ISchoolingGradeDao : IGenericDao<SchoolingGrade, Int32>
    {
        SchoolingGrade GetSchoolingGradeByClassId(Int32 classId);

        SchoolingGrade GetSchoolingGradeByGradeId(Int32 gradeId);
    }
}
