/*
 * Keeps the queue of students waiting for class placement, mostly through the ORM broker, with SQL
 * for removal and for reading a student's schooling grade. FindWaitingAssClasses turns an example
 * entry's set fields into equality conditions, and GetWaitingAssClassesBySchoolAndGrade searches
 * through it. AddWaitingAssignClassByStudentId looks up the student's schooling grade and then
 * goes through AddWaitingAssignClassForDistributary, which queues a NewStudent entry through the
 * generic Add. Param builds every broker condition.
 */
using System.Collections.Generic;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.SchoolRoll;
using Srm.Model.DTO.SchoolRoll;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.SchoolRoll
{
    /// <summary>
    /// Students waiting to be placed in a class, one entry per student and kind; the student's code,
    /// name, sex and birthday come from the student (WaitingAssignClassView).
    /// </summary>
    public class WaitingAssignClassDao : GenericDao<WaitingAssignClass, string>, IWaitingAssignClassDao
    {
        /// <summary>
        /// Removes the student's entries of the entry's kind and school (either left at 0: any).
        /// </summary>
        public override bool Remove(WaitingAssignClass entity)
        {
            // A null entry counts as nothing to remove and still reports success.
            if (entity == null)
            {
                return true;
            }
            // The "= 0 OR" tests let one statement serve every mix of filters. For example, type 0
            // with OrgId 5 deletes each of the student's entries at school 5, whatever their kind.
            SrmDatabase.Execute("DELETE FROM WaitingAssignClass WHERE StudentId = @StudentId"
                + " AND (@Type = 0 OR WaitingAssignClassType = @Type) AND (@OrgId = 0 OR OrgId = @OrgId)",
                "@StudentId", entity.StudentId, "@Type", (int)entity.WaitingAssignClassType, "@OrgId", entity.OrgId);
            // Returns true even when no row matched.
            return true;
        }

        public List<WaitingAssignClass> GetWaitingAssClassesBySchoolAndGrade(int orgId, int schoolingGradeId)
        {
            WaitingAssignClass example = new WaitingAssignClass();
            example.OrgId = orgId;
            example.SchoolingGradeId = schoolingGradeId;
            // The example sets only these two fields. An orgId or schoolingGradeId of 0 drops that
            // filter.
            return FindWaitingAssClasses(example);
        }

        public bool AddWaitingAssignClassForDistributary(int acceptSchoolId, string studentId, int schoolingGradeId)
        {
            WaitingAssignClass entity = new WaitingAssignClass();
            entity.StudentId = studentId;
            entity.OrgId = acceptSchoolId;
            entity.SchoolingGradeId = schoolingGradeId;
            entity.WaitingAssignClassType = WaitingAssignClass.AssignClassType.NewStudent;
            // The Add result is not checked. The method returns true unless Add throws.
            Add(entity);
            return true;
        }

        /// <summary>
        /// Queues the student as a new student of the school, in the student's own schooling grade.
        /// False when the student's schooling grade isn't found.
        /// </summary>
        public bool AddWaitingAssignClassByStudentId(int acceptSchoolId, string studentId)
        {
            int? schoolingGradeId = SrmDatabase.ToInt(SrmDatabase.Scalar(
                "SELECT SchoolingGradeId FROM StudentView WHERE StudentId = @StudentId", "@StudentId", studentId));
            // The && short-circuits, so nothing is queued when the lookup yields null.
            return schoolingGradeId != null && AddWaitingAssignClassForDistributary(acceptSchoolId, studentId, schoolingGradeId.Value);
        }

        public WaitingAssignClass GetWaitingAssignForStudentId(string studentId, byte assignClassType)
        {
            // The student id and the byte kind must both match.
            return broker.Find(Param("StudentId", studentId), Param("WaitingAssignClassType", assignClassType));
        }

        /// <summary>
        /// The entries that match the example's set fields (0 or null: any).
        /// </summary>
        public List<WaitingAssignClass> FindWaitingAssClasses(WaitingAssignClass example)
        {
            // An example with no set fields gives FindAll an empty condition array.
            List<ParamInfo> conditions = new List<ParamInfo>();
            if (!string.IsNullOrEmpty(example.StudentId))
            {
                conditions.Add(Param("StudentId", example.StudentId));
            }
            if (!string.IsNullOrEmpty(example.StudentCode))
            {
                conditions.Add(Param("StudentCode", example.StudentCode));
            }
            if (!string.IsNullOrEmpty(example.StudentName))
            {
                conditions.Add(Param("StudentName", example.StudentName));
            }
            if (example.OrgId != 0)
            {
                conditions.Add(Param("OrgId", example.OrgId));
            }
            if (example.SchoolingGradeId != 0)
            {
                conditions.Add(Param("SchoolingGradeId", example.SchoolingGradeId));
            }
            // AbnormalId is tested against null, while the numeric ids are tested against 0.
            if (example.AbnormalId != null)
            {
                conditions.Add(Param("AbnormalId", example.AbnormalId));
            }
            if (example.WaitingAssignClassType != 0)
            {
                conditions.Add(Param("WaitingAssignClassType", example.WaitingAssignClassType));
            }
            return (List<WaitingAssignClass>)broker.FindAll(conditions.ToArray());
        }

        /// <summary>
        /// Shared by the lookups above so each condition is built the same way.
        /// </summary>
        private static ParamInfo Param(string name, object value)
        {
            ParamInfo param = new ParamInfo();
            param.Name = name;
            param.Value = value;
            return param;
        }
    }
}
