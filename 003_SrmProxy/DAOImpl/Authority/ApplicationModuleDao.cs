/*
 * Replaces the generic single and all reads with SQL that joins each module to its
 * ApplicationKind. Every read goes through Find, which appends the caller's WHERE fragment and a
 * ModuleId order to the shared Select. From maps one row to a module with its kind and is also
 * used by RightDao, whose query names the module columns the same way.
 */
using System.Collections.Generic;
using System.Data;

using Srm.BLL.DataInterface.Authority;
using Srm.Model.DTO.Authority;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Authority
{
    /// <summary>
    /// Application modules (table ApplicationModule) with their application kind. The DTO's table
    /// is not named after it, so its reads are SQL.
    /// </summary>
    public class ApplicationModuleDao : GenericDao<ApplicationModuleInfo, int>, IApplicationModuleDao
    {
        /// <summary>
        /// Status is aliased ModuleStatus because From reads that name, and RightDao's joined query
        /// has its own Status column under RightStatus.
        /// </summary>
        private const string Select = "SELECT m.ModuleId, m.ModuleName, m.Status AS ModuleStatus, k.AppId, k.AppName"
            + " FROM ApplicationModule m LEFT JOIN ApplicationKind k ON k.AppId = m.ApplicationKindId";

        public override ApplicationModuleInfo GetEntity(int id)
        {
            // For id 7 this runs Select plus " WHERE m.ModuleId = 7" and gets zero or one row;
            // zero gives null.
            List<ApplicationModuleInfo> list = Find(" WHERE m.ModuleId = @ModuleId", "@ModuleId", id);
            return list.Count == 0 ? null : list[0];
        }

        public override List<ApplicationModuleInfo> GetAllEntities()
        {
            // An empty fragment leaves only the ORDER BY, so every module is returned.
            return Find("");
        }

        public List<ApplicationModuleInfo> GetApplicationModulesByApplicationId(int applicationId)
        {
            return Find(" WHERE m.ApplicationKindId = @AppId", "@AppId", applicationId);
        }

        /// <summary>
        /// The fragment must start with a space because it is glued straight after the join;
        /// nameValuePairs alternates parameter name and value.
        /// </summary>
        private static List<ApplicationModuleInfo> Find(string where, params object[] nameValuePairs)
        {
            List<ApplicationModuleInfo> list = new List<ApplicationModuleInfo>();
            foreach (DataRow row in SrmDatabase.Query(Select + where + " ORDER BY m.ModuleId", nameValuePairs).Rows)
            {
                list.Add(From(row));
            }
            return list;
        }

        /// <summary>
        /// The module in the row's ModuleId, ModuleName, ModuleStatus columns, with its kind; null
        /// when ModuleId is null.
        /// </summary>
        internal static ApplicationModuleInfo From(DataRow row)
        {
            if (SrmDatabase.IsNull(row["ModuleId"]))
            {
                return null;
            }
            ApplicationModuleInfo module = new ApplicationModuleInfo();
            module.ModuleId = (int)SrmDatabase.ToInt(row["ModuleId"]);
            module.ModuleName = SrmDatabase.ToStr(row["ModuleName"]);
            // A null status is stored as 0.
            module.Status = (byte)(SrmDatabase.ToInt(row["ModuleStatus"]) ?? 0);
            // The kind comes from the same joined row; a module with no matching kind gets a null
            // ApplicationKind.
            module.ApplicationKind = ApplicationKindDao.From(row);
            return module;
        }
    }
}
