/*
 * Storage contract for grades that parallels the class DAO: add, edit, remove, lookups by grade id
 * or city org id, and a status setter.
 */
using System;

using Srm.Model.DTO.Org;

namespace Srm.BLL.DataInterface.Org
{
    public interface IGradeDao
    {
        GradeInfo AddGrade(GradeInfo grade);

        Boolean EditGrade(GradeInfo grade);

        Boolean RemoveGrade(GradeInfo grade);

        GradeInfo GetGrade(Int32 gradeId);

        GradeInfo GetGradeByCityOrgId(Int32 cityOrgId);

        Boolean SetGradeStatus(Int32 gradeId, Byte status);
    }
}
