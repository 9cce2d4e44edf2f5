/*
 * Adds ErsStudentFamilyStatus rows to the GenericDao persistence of ErsStudentInfo. Add and Edit
 * let the base class write the entity, then replace its status rows. Remove deletes the status
 * rows before the entity. Both reads fill ErsFamilyStatuses after the broker returns.
 */
using System.Collections.Generic;
using System.Data;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.SchoolRoll.Ers;
using Srm.Model.DTO.DataCode.Ers;
using Srm.Model.DTO.SchoolRoll.Ers;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.SchoolRoll
{
    /// <summary>
    /// A student's Ers record, keyed by StudentId, with its family statuses (ErsStudentFamilyStatus rows);
    /// code and name are the student's own (ErsStudentInfoView).
    /// </summary>
    public class ErsStudentInfoDao : GenericDao<ErsStudentInfo, string>, IErsStudentInfoDao
    {
        public override ErsStudentInfo Add(ErsStudentInfo entity)
        {
            // The base write comes first, so the entity exists before its status rows are written.
            base.Add(entity);
            SaveFamilyStatuses(entity);
            return entity;
        }

        public override bool Edit(ErsStudentInfo entity)
        {
            // The result is true whatever base.Edit returned.
            base.Edit(entity);
            SaveFamilyStatuses(entity);
            return true;
        }

        public override bool Remove(ErsStudentInfo entity)
        {
            // A null entity skips the status delete but is still passed to base.Remove.
            if (entity != null)
            {
                SrmDatabase.Execute("DELETE FROM ErsStudentFamilyStatus WHERE StudentId = @StudentId", "@StudentId", entity.StudentId);
            }
            return base.Remove(entity);
        }

        public override ErsStudentInfo GetEntity(string id)
        {
            // LoadFamilyStatuses passes a null result through, so a missing id still gives null.
            return LoadFamilyStatuses(base.GetEntity(id));
        }

        public ErsStudentInfo GetErsStudentInfoByStudentCode(string studentCode)
        {
            ParamInfo param = new ParamInfo();
            param.Name = "StudentCode";
            param.Value = studentCode;
            return LoadFamilyStatuses(broker.Find(param));
        }

        private static void SaveFamilyStatuses(ErsStudentInfo entity)
        {
            // Delete then insert replaces the whole set. With 01 and 03 stored and 03 and 04 on
            // the entity, the rows become 03 and 04. A null list clears them all.
            SrmDatabase.Execute("DELETE FROM ErsStudentFamilyStatus WHERE StudentId = @StudentId", "@StudentId", entity.StudentId);
            foreach (ErsFamilyStatus status in entity.ErsFamilyStatuses ?? new List<ErsFamilyStatus>())
            {
                // INSERT OR IGNORE drops a duplicate code in the list instead of failing.
                SrmDatabase.Execute("INSERT OR IGNORE INTO ErsStudentFamilyStatus (StudentId, FamilyStatusCode) VALUES (@StudentId, @Code)",
                    "@StudentId", entity.StudentId, "@Code", status.FamilyStatusCode);
            }
        }

        private static ErsStudentInfo LoadFamilyStatuses(ErsStudentInfo entity)
        {
            if (entity == null)
            {
                return null;
            }
            // The LEFT JOIN keeps a status whose code is missing from ErsFamilyStatus, and its
            // CodeName comes from a null value.
            foreach (DataRow row in SrmDatabase.Query("SELECT s.FamilyStatusCode, f.CodeName FROM ErsStudentFamilyStatus s"
                + " LEFT JOIN ErsFamilyStatus f ON f.FamilyStatusCode = s.FamilyStatusCode WHERE s.StudentId = @StudentId"
                + " ORDER BY s.FamilyStatusCode", "@StudentId", entity.StudentId).Rows)
            {
                ErsFamilyStatus status = new ErsFamilyStatus();
                status.FamilyStatusCode = SrmDatabase.ToStr(row["FamilyStatusCode"]);
                status.CodeName = SrmDatabase.ToStr(row["CodeName"]);
                // Appends to the list the entity already holds, so the broker's entity must have a
                // non-null ErsFamilyStatuses.
                entity.ErsFamilyStatuses.Add(status);
            }
            return entity;
        }
    }
}
