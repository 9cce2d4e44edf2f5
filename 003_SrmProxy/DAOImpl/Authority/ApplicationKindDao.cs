/*
 * Reads application kinds from ApplicationKind, either one by AppId or all of them ordered by
 * AppId, and maps each row through From. From is internal so that the module, role and right
 * readers can map the kind columns of their own joined rows. When a LEFT JOIN finds no kind, AppId
 * comes back null and From returns a null kind.
 */
using System.Collections.Generic;
using System.Data;

using Srm.BLL.DataInterface.Authority;
using Srm.Model.DTO.Authority;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Authority
{
    /// <summary>
    /// The seeded application kinds (table ApplicationKind).
    /// </summary>
    public class ApplicationKindDao : IApplicationKindDao
    {
        public ApplicationKindInfo GetApplicationKind(int appId)
        {
            DataTable table = SrmDatabase.Query("SELECT AppId, AppName FROM ApplicationKind WHERE AppId = @AppId", "@AppId", appId);
            // An unknown id gives an empty table, so the caller gets null instead of an exception.
            return table.Rows.Count == 0 ? null : From(table.Rows[0]);
        }

        public List<ApplicationKindInfo> GetAllApplicationKinds()
        {
            List<ApplicationKindInfo> list = new List<ApplicationKindInfo>();
            foreach (DataRow row in SrmDatabase.Query("SELECT AppId, AppName FROM ApplicationKind ORDER BY AppId").Rows)
            {
                list.Add(From(row));
            }
            return list;
        }

        /// <summary>
        /// The kind in the row's AppId and AppName columns; null when AppId is null.
        /// </summary>
        internal static ApplicationKindInfo From(DataRow row)
        {
            if (SrmDatabase.IsNull(row["AppId"]))
            {
                return null;
            }
            ApplicationKindInfo kind = new ApplicationKindInfo();
            // The IsNull check above means ToInt's nullable result holds a value here, so this
            // cast does not throw.
            kind.AppId = (int)SrmDatabase.ToInt(row["AppId"]);
            kind.AppName = SrmDatabase.ToStr(row["AppName"]);
            return kind;
        }
    }
}
