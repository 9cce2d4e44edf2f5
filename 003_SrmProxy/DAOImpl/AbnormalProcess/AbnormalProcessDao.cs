/*
 * Stores and reads status-change processes of one kind (T) as a base row plus a kind row that
 * share one AbnormalId. Writes build INSERT or UPDATE statements from each table's column list,
 * which is read once from the schema and cached. Values come from the entity's properties by
 * reflection, with code objects turned into their codes. Add and Edit write the base row first and
 * the kind row second, in one transaction. Reads join the view to the kind table plus the
 * subclass's derived columns, copy each column onto the property of the same name, then call
 * Loaded so subclasses can attach linked records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using Gxi.Orm.EntityBroker;
using Microsoft.Data.Sqlite;

using Srm.Model.DataCode;
using Srm.Model.DTO;
using Srm.Model.DTO.AbnormalProcess;
using Srm.Model.SchoolRoll;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.AbnormalProcess
{
    /// <summary>
    /// A status change stored in two rows with one AbnormalId: the common columns in
    /// AbnormalProcessBase (read through AbnormalProcessBaseView, which adds the names found by join)
    /// and the kind's own columns in the table named after T. Column = property name, except
    /// AbnormalProcessCode (AbnormalProcessType) and TransferCode (TransferType); Status and InStatus
    /// hold the status code. Reads load the student and give the shared status instances.
    /// </summary>
    public abstract class AbnormalProcessDao<T> : GenericDao<T, int> where T : AbnormalProcessBase, new()
    {
        /// <summary>
        /// Write compares the table name with this one to decide whether the insert returns a new
        /// key and whether AbnormalId is added to the column list.
        /// </summary>
        private const string BaseTable = "AbnormalProcessBase";
        /// <summary>
        /// Column lists per table, filled on first use by Columns. As a static field of a generic
        /// class, each closed AbnormalProcessDao&lt;T&gt; keeps its own cache.
        /// </summary>
        private static readonly Dictionary<string, List<string>> _columns = new Dictionary<string, List<string>>();
        /// <summary>
        /// The kind's code, written into the AbnormalProcessCode column when an entity has no
        /// AbnormalProcessType.
        /// </summary>
        private readonly string _code;

        /// <summary>
        /// Select items and joins of the kind's derived columns (t is the kind's table); they come
        /// after t.* and so win over stored values of the same name.
        /// </summary>
        protected string ExtraSelect = "";
        protected string ExtraJoin = "";

        /// <summary>
        /// Stored ClassCode and ClassName win; when they are null the values come from the Class
        /// row that t.ClassId points to, so the kind's table needs all three columns.
        /// </summary>
        protected const string ClassSelect = ", COALESCE(t.ClassCode, tc.ClassCode) AS ClassCode, COALESCE(t.ClassName, tc.ClassName) AS ClassName";
        protected const string ClassJoin = " LEFT JOIN Class tc ON tc.ClassId = t.ClassId";
        /// <summary>
        /// GradeId falls back to the class's grade, and code and name to the Grade row with that
        /// id; it reads tc, so it is only usable together with ClassSelect and ClassJoin.
        /// </summary>
        protected const string GradeSelect = ", COALESCE(t.GradeId, tc.GradeId) AS GradeId, COALESCE(t.GradeCode, tg.GradeCode) AS GradeCode"
            + ", COALESCE(t.GradeName, tg.GradeName) AS GradeName";
        /// <summary>
        /// Joins on the same COALESCE as GradeSelect and must follow ClassJoin, which introduces
        /// tc.
        /// </summary>
        protected const string GradeJoin = " LEFT JOIN Grade tg ON tg.GradeId = COALESCE(t.GradeId, tc.GradeId)";

        protected AbnormalProcessDao(AbnormalProcessType type)
        {
            _code = type.AbnormalProcessCode;
        }

        /// <summary>
        /// A new process without status or date starts not audited, now; AbnormalId is written back.
        /// </summary>
        public override T Add(T entity)
        {
            // Only missing values are filled in; a status or an apply date the caller set is kept.
            if (entity.Status == null)
            {
                entity.Status = AbnormalProcessStatus.NotAuditStatus;
            }
            if (entity.ApplyDateTime == default(DateTime))
            {
                entity.ApplyDateTime = DateTime.Now;
            }
            // If either write throws, the transaction is disposed without Commit and rolled back,
            // so no base row is left without its kind row.
            using (SqliteConnection conn = SrmDatabase.Open())
            using (SqliteTransaction tx = conn.BeginTransaction())
            {
                // The base insert must come first: it yields the new key, and assigning it here is
                // what gives the kind's row the same AbnormalId.
                entity.AbnormalId = Convert.ToInt32(Write(conn, tx, BaseTable, entity, true));
                Write(conn, tx, typeof(T).Name, entity, true);
                tx.Commit();
            }
            return entity;
        }

        public override bool Edit(T entity)
        {
            using (SqliteConnection conn = SrmDatabase.Open())
            using (SqliteTransaction tx = conn.BeginTransaction())
            {
                // The result reports only whether the base row was updated; the kind row's count
                // is not checked.
                int rows = Convert.ToInt32(Write(conn, tx, BaseTable, entity, false));
                Write(conn, tx, typeof(T).Name, entity, false);
                tx.Commit();
                return rows > 0;
            }
        }

        public override T GetEntity(int id)
        {
            // Returns null when no row matches.
            List<T> found = Select(" AND v.AbnormalId = @AbnormalId", "@AbnormalId", id);
            return found.Count > 0 ? found[0] : null;
        }

        /// <summary>
        /// By AbnormalProcessCriteria (SchoolId is the kind's school, for a transfer in the receiving
        /// one) and AbnormalProcessAccessCriteria (OrgId: schools in that org's subtree; GradeId and
        /// ClassId: the origin's); 0, null and "" mean any. Without criteria, every entity.
        /// </summary>
        public override List<T> FindEntities(ICriteria criteria)
        {
            // A null criteria, or one of another type, fails the cast and falls through to the
            // unfiltered select.
            AbnormalProcessCriteria c = criteria as AbnormalProcessCriteria;
            if (c == null)
            {
                return Select("");
            }
            StringBuilder where = new StringBuilder();
            List<object> values = new List<object>();
            // Each And call appends a fragment and its name/value pair only when that criterion is
            // set. For example, StudentCode "A1" with SchoolId 5 gives " AND v.StudentCode =
            // @StudentCode AND v.SchoolId = @SchoolId" and the pairs [@StudentCode, "A1",
            // @SchoolId, 5].
            And(where, values, !string.IsNullOrEmpty(c.StudentId), " AND v.StudentId = @StudentId", "@StudentId", c.StudentId);
            And(where, values, !string.IsNullOrEmpty(c.StudentCode), " AND v.StudentCode = @StudentCode", "@StudentCode", c.StudentCode);
            And(where, values, !string.IsNullOrEmpty(c.StudentName), " AND v.StudentName LIKE '%' || @StudentName || '%'", "@StudentName", c.StudentName);
            And(where, values, c.SchoolId != 0, " AND v.SchoolId = @SchoolId", "@SchoolId", c.SchoolId);
            And(where, values, c.AuditAccountId != 0, " AND v.AuditAccountId = @AuditAccountId", "@AuditAccountId", c.AuditAccountId);
            And(where, values, c.AuditOrgId != 0, " AND v.AuditOrgId = @AuditOrgId", "@AuditOrgId", c.AuditOrgId);
            // The 0 passed for a null Status is never bound, because the condition is then off.
            And(where, values, c.Status != null, " AND v.Status = @Status", "@Status", c.Status == null ? 0 : c.Status.StatusCode);
            AbnormalProcessAccessCriteria a = c as AbnormalProcessAccessCriteria;
            if (a != null)
            {
                // The recursive CTE starts at the given org and adds each org whose ParentOrgId is
                // already in the set. For example, org 10 with child 11 and grandchild 12 matches
                // schools 10, 11 and 12. UNION drops repeated ids, which ends the recursion.
                And(where, values, a.OrgId.HasValue, " AND v.SchoolId IN (WITH RECURSIVE sub(id) AS (SELECT @OrgId UNION "
                    + "SELECT o.OrgId FROM CityOrg o JOIN sub ON o.ParentOrgId = sub.id) SELECT id FROM sub)", "@OrgId", a.OrgId);
                And(where, values, a.GradeId.HasValue, " AND v.OriginGradeId = @GradeId", "@GradeId", a.GradeId);
                And(where, values, a.ClassId.HasValue, " AND v.OriginClassId = @ClassId", "@ClassId", a.ClassId);
            }
            return Select(where.ToString(), values.ToArray());
        }

        /// <summary>
        /// Fragments start with " AND " so that they can follow the "WHERE 1 = 1" that Select
        /// writes.
        /// </summary>
        private static void And(StringBuilder where, List<object> values, bool active, string sql, string name, object value)
        {
            if (active)
            {
                where.Append(sql);
                values.Add(name);
                values.Add(value);
            }
        }

        /// <summary>
        /// Called for each entity read, after its columns are set: loads what the entity links to.
        /// </summary>
        protected virtual void Loaded(T entity)
        {
            // With no StudentId nothing is looked up; when the student is not found, the current
            // Student value is kept.
            if (entity.StudentId != null)
            {
                entity.Student = new EntityDaoBroker<Student>().Find((object)entity.StudentId) ?? entity.Student;
            }
        }

        protected List<T> Select(string where, params object[] nameValuePairs)
        {
            // Column order matters: v.*, then t.*, then ExtraSelect. Set runs in that order, so a
            // later non-null column with the same name overwrites an earlier one, and a later null
            // leaves it alone.
            string sql = "SELECT v.*, t.*" + ExtraSelect + " FROM AbnormalProcessBaseView v JOIN " + typeof(T).Name
                + " t ON t.AbnormalId = v.AbnormalId" + ExtraJoin + " WHERE 1 = 1" + where + " ORDER BY v.AbnormalId";
            List<T> list = new List<T>();
            using (SqliteConnection conn = SrmDatabase.Open())
            using (SqliteCommand cmd = SrmDatabase.Command(conn, sql, nameValuePairs))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    T entity = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Set(entity, reader.GetName(i), reader.GetValue(i));
                    }
                    list.Add(entity);
                }
            }
            // Loaded runs after the reader and connection are disposed, so any lookups it makes
            // open their own connections while none from this read is still open.
            foreach (T entity in list)
            {
                Loaded(entity);
            }
            return list;
        }

        /// <summary>
        /// Inserts (the base row returns its new key) or updates one of the two rows.
        /// </summary>
        private object Write(SqliteConnection conn, SqliteTransaction tx, string table, T entity, bool insert)
        {
            // This list excludes AbnormalId. A base insert leaves it out so that SQLite assigns
            // it, and the kind's insert gets it prepended.
            List<string> columns = Columns(table);
            bool isBase = table == BaseTable;
            StringBuilder sql = new StringBuilder();
            if (insert)
            {
                List<string> names = new List<string>(columns);
                if (!isBase)
                {
                    names.Insert(0, "AbnormalId");
                }
                // For example, a kind table with columns A and B gives "INSERT INTO Kind
                // (AbnormalId, A, B) VALUES (@AbnormalId, @A, @B)". The base insert instead
                // appends "; SELECT last_insert_rowid()".
                sql.Append("INSERT INTO ").Append(table).Append(" (").Append(string.Join(", ", names)).Append(") VALUES (@")
                    .Append(string.Join(", @", names)).Append(")").Append(isBase ? "; SELECT last_insert_rowid()" : "");
            }
            else
            {
                sql.Append("UPDATE ").Append(table).Append(" SET ");
                for (int i = 0; i < columns.Count; i++)
                {
                    // Every cached column is set, including any with no matching property, which
                    // receives the null that Get returns.
                    sql.Append(i > 0 ? ", " : "").Append(columns[i]).Append(" = @").Append(columns[i]);
                }
                sql.Append(" WHERE AbnormalId = @AbnormalId");
            }
            using (SqliteCommand cmd = SrmDatabase.Command(conn, sql.ToString()))
            {
                cmd.Transaction = tx;
                // AbnormalId is bound every time: the kind's insert and every UPDATE refer to it,
                // while the base insert does not.
                SrmDatabase.AddParameter(cmd, "AbnormalId", entity.AbnormalId);
                foreach (string column in columns)
                {
                    SrmDatabase.AddParameter(cmd, column, Get(entity, column));
                }
                // For a base insert, ExecuteScalar returns the new rowid from the trailing SELECT;
                // every other write returns its affected-row count.
                return insert && isBase ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The table's columns other than AbnormalId.
        /// </summary>
        private static List<string> Columns(string table)
        {
            // The check and the fill run under one lock, so two first uses cannot both write the
            // dictionary at once.
            lock (_columns)
            {
                List<string> columns;
                if (!_columns.TryGetValue(table, out columns))
                {
                    columns = new List<string>();
                    foreach (DataRow row in SrmDatabase.Query("PRAGMA table_info(" + table + ")").Rows)
                    {
                        if (row["name"].ToString() != "AbnormalId")
                        {
                            columns.Add(row["name"].ToString());
                        }
                    }
                    _columns[table] = columns;
                }
                return columns;
            }
        }

        private static PropertyInfo Property(string column)
        {
            // Columns and properties share names, except for the two code columns, which map to
            // their code-object properties.
            string name = column == "TransferCode" ? "TransferType" : column == "AbnormalProcessCode" ? "AbnormalProcessType" : column;
            return typeof(T).GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
        }

        private object Get(T entity, string column)
        {
            PropertyInfo property = Property(column);
            object value = property == null ? null : property.GetValue(entity, null);
            // When the type is missing, this DAO's own kind code is written, so a new entity need
            // not set it.
            if (column == "AbnormalProcessCode")
            {
                return value == null ? _code : ((AbnormalProcessType)value).AbnormalProcessCode;
            }
            // Code objects are stored by their codes; any other value is passed unchanged.
            if (value is AbnormalProcessStatus)
            {
                return ((AbnormalProcessStatus)value).StatusCode;
            }
            if (value is TransferInStatus)
            {
                return ((TransferInStatus)value).StatusCode;
            }
            if (value is TransferType)
            {
                return ((TransferType)value).TransferCode;
            }
            return value;
        }

        private static void Set(T entity, string column, object value)
        {
            PropertyInfo property = Property(column);
            // Null values, unknown columns and read-only properties are skipped, so the property
            // keeps its default or an earlier column's value.
            if (SrmDatabase.IsNull(value) || property == null || property.GetSetMethod() == null)
            {
                return;
            }
            // A nullable property is converted to its underlying type; for example, an int?
            // property receives an int.
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            object converted;
            if (type == typeof(AbnormalProcessStatus))
            {
                byte code = Convert.ToByte(value);
                // Prefers the shared static instance with this code, so reads hand back the same
                // objects as NotAuditStatus and its siblings. An unknown code gives a fresh
                // instance that holds only the code.
                converted = Known<AbnormalProcessStatus>(s => s.StatusCode == code) ?? new AbnormalProcessStatus { StatusCode = code };
            }
            else if (type == typeof(TransferInStatus))
            {
                byte code = Convert.ToByte(value);
                converted = Known<TransferInStatus>(s => s.StatusCode == code) ?? new TransferInStatus { StatusCode = code };
            }
            else if (type == typeof(TransferType))
            {
                int code = Convert.ToInt32(value);
                converted = Known<TransferType>(s => s.TransferCode == code) ?? new TransferType(code, null);
            }
            else if (type == typeof(AbnormalProcessType))
            {
                string code = value.ToString();
                converted = Known<AbnormalProcessType>(s => s.AbnormalProcessCode == code) ?? new AbnormalProcessType { AbnormalProcessCode = code };
            }
            else if (type.IsEnum)
            {
                converted = Enum.ToObject(type, Convert.ToInt64(value));
            }
            else if (type == typeof(DateTime))
            {
                // Dates are read back by parsing their text form.
                converted = DateTime.Parse(value.ToString());
            }
            else if (type == typeof(bool))
            {
                // Booleans are stored as integers: 0 gives false and any other value gives true.
                converted = Convert.ToInt64(value) != 0;
            }
            else
            {
                // All other values go through Convert.ChangeType; for example, a 64-bit integer
                // from SQLite becomes the value of an int property.
                converted = Convert.ChangeType(value, type);
            }
            property.SetValue(entity, converted, null);
        }

        /// <summary>
        /// The shared static instance (NotAuditStatus, TransferInRegion, Death ...) that matches.
        /// </summary>
        private static TS Known<TS>(Func<TS, bool> match) where TS : class
        {
            // Only public static properties whose type is exactly TS are tried. The first one that
            // matches is returned, or null if none does.
            foreach (PropertyInfo p in typeof(TS).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                TS value = p.PropertyType == typeof(TS) ? (TS)p.GetValue(null, null) : null;
                if (value != null && match(value))
                {
                    return value;
                }
            }
            return null;
        }
    }
}
