/*
 * Gradeschool form of the educate-result steps. Creating graduates only runs the base step, and
 * the roster step runs the base step, discards any result and always returns null.
 */
using System.Collections.Generic;
using System.Data;

using Gxi.Log;

using Srm.BLL.DataInterface.SchoolRoll;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.SchoolRoll;

namespace Srm.BLL.StudentGraduate.Former
{
    public class GradeschoolEducateResult : EducateResultBase
    {
        protected override void CreateStudentGraduate(List<Srm.Model.SchoolRoll.StudentGraduate> stuGraduateList, int ClassId)
        {
            base.CreateStudentGraduate(stuGraduateList, ClassId);
        }

        protected override DataSet CreateStudentGraduateRoster(int id, int iType, int iEducationalResultCode)
        {
            base.CreateStudentGraduateRoster(id, iType, iEducationalResultCode);
            return null;
        }
    }
}
