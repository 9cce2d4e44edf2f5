using System;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.Org;
using Srm.Model.Org;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Org
{
    /// <summary>
    /// Schooling grades through the broker (with their schooling length), and the schooling grade
    /// of a class's or a grade's Grade row.
    /// </summary>
    public class SchoolingGradeDao : GenericDao<SchoolingGrade, Int32>, ISchoolingGradeDao
    {
        public SchoolingGrade GetSchoolingGradeByClassId(Int32 classId)
        {
            return Find(SrmDatabase.Scalar("SELECT g.SchoolingGradeId FROM Class c JOIN Grade g ON g.GradeId = c.GradeId WHERE c.ClassId = @ClassId", "@ClassId", classId));
        }

        public SchoolingGrade GetSchoolingGradeByGradeId(Int32 gradeId)
        {
            return Find(SrmDatabase.Scalar("SELECT SchoolingGradeId FROM Grade WHERE GradeId = @GradeId", "@GradeId", gradeId));
        }

        /// <summary>
        /// The schooling grade of that id; null for a null id or a missing row.
        /// </summary>
        internal static SchoolingGrade Find(object schoolingGradeId)
        {
            return SrmDatabase.IsNull(schoolingGradeId) ? null : new EntityDaoBroker<SchoolingGrade>().Find(Convert.ToInt32(schoolingGradeId));
        }
    }
}
