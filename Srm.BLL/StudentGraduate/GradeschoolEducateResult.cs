/*
 * Overrides two EducateResultBase steps. Graduate creation is passed to the base unchanged. The
 * roster build is run in the base, but its result is dropped.
 */
using System.Collections.Generic;
using Srm.BLL.StudentGraduate;
using Srm.Model.SchoolRoll;
using System.Data;

namespace Srm.BLL.StudentGraduate
{
    /// <summary>
    /// 职校学业成绩
    /// </summary>
    public class GradeschoolEducateResult : EducateResultBase
    {
        protected override void CreateStudentGraduate(System.Collections.Generic.List<Srm.Model.SchoolRoll.StudentGraduate> stuGraduateList, int ClassId)
        {
            base.CreateStudentGraduate(stuGraduateList, ClassId);
        }

        protected override DataSet CreateStudentGraduateRoster(int id, int iType, int iEducationalResultCode)
        {
            base.CreateStudentGraduateRoster(id, iType, iEducationalResultCode);
            // Callers always get null here, whatever the base roster call built.
            return null;
        }

    }
}
