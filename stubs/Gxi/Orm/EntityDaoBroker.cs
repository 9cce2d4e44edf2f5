// Stand-in for the maker's ORM (Gxi.Orm.EntityBroker): EntityDaoBroker<T> over the SQLite database
// that EntityBrokerSession.Open connects to (one connection per call). Mapping rules:
// - Table: T's class name. Reads come from the view <Table>View when the database has it, else from
//   the table; writes go to the table.
// - Columns: the public instance properties of T whose name is a column of the table (writes) or of
//   the view-or-table (reads), found with PRAGMA table_info and cached per table per connection
//   string. Indexers and properties without a setter are skipped, except the key.
// - Key: the property marked [PropertyComment(IsKey = true)], else the table's PRIMARY KEY column.
//   An INTEGER PRIMARY KEY AUTOINCREMENT key is left out of INSERT and written back after Create.
//   A key without a setter is set through its field "_" + camelCase(name) (Class.ClassId: _classId).
// - Reference: a property whose type is a class (not string, not an array) that has a key by the
//   rules above is one column: the property name + the referenced key name less the referenced
//   class name (SexType SexType -> SexTypeCode, Nation Nation -> NationCode, Student Student ->
//   StudentId); a key "...Id" that doesn't start with the class name gives property + "Id"
//   (CityOrg CityOrg, key OrgId -> CityOrgId). It wins over a plain property of the same name
//   (Student.StudentOriginCode) on write; a read fills both. On read the referenced object is made
//   with its key and, when its table exists, loaded one level deep (its own references get their
//   key only).
// - Values: bool <-> INTEGER 0/1, DateTime <-> TEXT "yyyy-MM-dd HH:mm:ss.fff", enum <-> integer,
//   byte[] <-> BLOB, other numbers by Convert.ChangeType; Nullable<T> as T or NULL.
// - Children: a list property of T's own type is filled, on a top-level read, with the rows whose
//   "Parent..." column holds the entity's key (NationRegion.Children by ParentRegionCode).
// - ParamInfo: Name is a property name of T, Value a scalar or an entity (compared on its key).
//   Conditions are ANDed equality; a null Value matches NULL.
// - Objects are made with their parameterless constructor, public or not.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using Gxi.Attribute;
using Microsoft.Data.Sqlite;

namespace Gxi.Orm.EntityBroker
{
    public class ParamInfo
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// Opens the broker's connection. The data layer replaces Open with its own opener; the broker
    /// disposes each connection it gets.
    /// </summary>
    public static class EntityBrokerSession
    {
        public static Func<DbConnection> Open = delegate
        {
            string connectionString = ConfigurationManager.ConnectionStrings["Srm"].ConnectionString;
            SqliteConnection conn = new SqliteConnection(connectionString);
            conn.Open();
            return conn;
        };
    }

    public class EntityDaoBroker<T> where T : class
    {
        public void Create(T entity)
        {
            using (DbConnection conn = EntityBrokerSession.Open())
            {
                EntityMap.Get(typeof(T), conn).Insert(conn, entity);
            }
        }

        public void Update(T entity)
        {
            using (DbConnection conn = EntityBrokerSession.Open())
            {
                EntityMap.Get(typeof(T), conn).Update(conn, entity);
            }
        }

        public void Delete(T entity)
        {
            if (entity == null)
                return;
            using (DbConnection conn = EntityBrokerSession.Open())
            {
                EntityMap.Get(typeof(T), conn).Delete(conn, entity);
            }
        }

        public T Find(object key)
        {
            using (DbConnection conn = EntityBrokerSession.Open())
            {
                EntityMap map = EntityMap.Get(typeof(T), conn);
                List<object> found = map.Select(conn, true, new ParamInfo { Name = map.Key.Name, Value = key });
                return found.Count > 0 ? (T)found[0] : null;
            }
        }

        public T Find(params ParamInfo[] conditions)
        {
            IList<T> found = FindAll(conditions);
            return found.Count > 0 ? found[0] : null;
        }

        public IList<T> FindAll()
        {
            return FindAll(new ParamInfo[0]);
        }

        public IList<T> FindAll(params ParamInfo[] conditions)
        {
            using (DbConnection conn = EntityBrokerSession.Open())
            {
                return EntityMap.Get(typeof(T), conn).Select(conn, true, conditions).ConvertAll(o => (T)o);
            }
        }
    }

    /// <summary>
    /// How one entity type maps onto its table and view in one database.
    /// </summary>
    internal class EntityMap
    {
        private class TableInfo
        {
            public HashSet<string> Columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public string PrimaryKey;
            public bool AutoIncrement;
        }

        private class Column
        {
            public PropertyInfo Property;
            public string Name;
            public PropertyInfo RefKey;   // the referenced type's key; null for a plain value
        }

        private static readonly object _lock = new object();
        private static readonly Dictionary<string, TableInfo> _tables = new Dictionary<string, TableInfo>();
        private static readonly Dictionary<string, EntityMap> _maps = new Dictionary<string, EntityMap>();

        private Type _type;
        private string _table;
        private string _source;
        private bool _exists;
        private bool _keyGenerated;
        private List<Column> _writes;
        private List<Column> _reads;

        public PropertyInfo Key;

        public static EntityMap Get(Type type, DbConnection conn)
        {
            string cacheKey = conn.ConnectionString + "|" + type.AssemblyQualifiedName;
            lock (_lock)
            {
                EntityMap map;
                if (_maps.TryGetValue(cacheKey, out map))
                    return map;
                TableInfo table = GetTable(conn, type.Name);
                TableInfo view = GetTable(conn, type.Name + "View");
                map = new EntityMap();
                map._type = type;
                map._table = type.Name;
                map._exists = table.Columns.Count > 0;
                map._source = view.Columns.Count > 0 ? type.Name + "View" : type.Name;
                map.Key = KeyOf(type, conn);
                map._keyGenerated = map.Key != null && table.AutoIncrement
                    && string.Equals(map.Key.Name, table.PrimaryKey, StringComparison.OrdinalIgnoreCase);
                map._writes = Columns(type, map.Key, table.Columns, conn, true);
                map._reads = Columns(type, map.Key, view.Columns.Count > 0 ? view.Columns : table.Columns, conn, false);
                _maps[cacheKey] = map;
                return map;
            }
        }

        public void Insert(DbConnection conn, object entity)
        {
            List<string> names = new List<string>();
            List<string> marks = new List<string>();
            List<object> values = new List<object>();
            foreach (Column c in _writes)
            {
                if (_keyGenerated && c.Property.Name == Key.Name)
                    continue;
                names.Add(Quote(c.Name));
                marks.Add("@p" + values.Count);
                values.Add(DbValue(c, entity));
            }
            string sql = "INSERT INTO " + Quote(_table) + " (" + string.Join(", ", names) + ") VALUES ("
                + string.Join(", ", marks) + "); SELECT last_insert_rowid()";
            using (DbCommand cmd = Command(conn, sql, values))
            {
                object id = cmd.ExecuteScalar();
                if (_keyGenerated)
                    SetValue(entity, Key, FromDb(id, Key.PropertyType));
            }
        }

        public void Update(DbConnection conn, object entity)
        {
            List<string> sets = new List<string>();
            List<object> values = new List<object>();
            foreach (Column c in _writes)
            {
                if (c.Property.Name == Key.Name)
                    continue;
                sets.Add(Quote(c.Name) + " = @p" + values.Count);
                values.Add(DbValue(c, entity));
            }
            values.Add(ToDb(Key.GetValue(entity, null)));
            Execute(conn, "UPDATE " + Quote(_table) + " SET " + string.Join(", ", sets) + " WHERE "
                + Quote(Key.Name) + " = @p" + (values.Count - 1), values);
        }

        public void Delete(DbConnection conn, object entity)
        {
            Execute(conn, "DELETE FROM " + Quote(_table) + " WHERE " + Quote(Key.Name) + " = @p0",
                new object[] { ToDb(Key.GetValue(entity, null)) });
        }

        /// <summary>
        /// The rows of the view-or-table that match every condition, as entities. With
        /// loadReferences the referenced objects are read from their own tables, else they carry
        /// their key only.
        /// </summary>
        public List<object> Select(DbConnection conn, bool loadReferences, params ParamInfo[] conditions)
        {
            List<string> where = new List<string>();
            List<object> values = new List<object>();
            foreach (ParamInfo p in conditions ?? new ParamInfo[0])
            {
                Column c = _reads.Find(r => r.Property.Name == p.Name);
                object value = p.Value;
                if (c != null && c.RefKey != null && value != null)
                    value = c.RefKey.GetValue(value, null);
                string column = Quote(c != null ? c.Name : p.Name);
                where.Add(column + (value == null ? " IS NULL" : " = @p" + values.Count));
                if (value != null)
                    values.Add(ToDb(value));
            }
            string sql = "SELECT " + string.Join(", ", _reads.ConvertAll(c => Quote(c.Name)))
                + " FROM " + Quote(_source) + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "");

            List<object[]> rows = new List<object[]>();
            using (DbCommand cmd = Command(conn, sql, values))
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }

            List<object> result = new List<object>();
            foreach (object[] row in rows)
            {
                object entity = Activator.CreateInstance(_type, true);
                for (int i = 0; i < _reads.Count; i++)
                {
                    Column c = _reads[i];
                    object value = c.RefKey == null || row[i] == DBNull.Value
                        ? FromDb(row[i], c.Property.PropertyType)
                        : Reference(conn, c, row[i], loadReferences);
                    SetValue(entity, c.Property, value);
                }
                if (loadReferences)
                    LoadChildren(conn, entity);
                result.Add(entity);
            }
            return result;
        }

        /// <summary>
        /// A list property of the entity's own type (NationRegion.Children) gets the rows whose
        /// "Parent..." column holds the entity's key; the children's own lists stay as made.
        /// </summary>
        private void LoadChildren(DbConnection conn, object entity)
        {
            foreach (PropertyInfo p in _type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.PropertyType.IsGenericType || p.PropertyType.GetGenericArguments()[0] != _type
                    || p.GetSetMethod() == null)
                    continue;
                Column parent = _reads.Find(c => c.Property.Name.StartsWith("Parent", StringComparison.Ordinal));
                if (parent == null)
                    continue;
                System.Collections.IList children = (System.Collections.IList)Activator.CreateInstance(
                    typeof(List<>).MakeGenericType(_type));
                foreach (object child in Select(conn, false, new ParamInfo { Name = parent.Property.Name, Value = Key.GetValue(entity, null) }))
                    children.Add(child);
                p.SetValue(entity, children, null);
            }
        }

        private static object Reference(DbConnection conn, Column c, object key, bool load)
        {
            Type type = c.Property.PropertyType;
            if (load)
            {
                EntityMap map = Get(type, conn);
                if (map._exists)
                {
                    List<object> found = map.Select(conn, false, new ParamInfo { Name = c.RefKey.Name, Value = key });
                    if (found.Count > 0)
                        return found[0];
                }
            }
            object entity = Activator.CreateInstance(type, true);
            SetValue(entity, c.RefKey, FromDb(key, c.RefKey.PropertyType));
            return entity;
        }

        private static List<Column> Columns(Type type, PropertyInfo key, HashSet<string> columns, DbConnection conn, bool write)
        {
            List<Column> result = new List<Column>();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                bool isKey = key != null && p.Name == key.Name;
                if (p.GetIndexParameters().Length > 0 || (p.GetSetMethod(true) == null && !isKey))
                    continue;
                Column c = new Column();
                c.Property = p;
                c.Name = p.Name;
                Type t = p.PropertyType;
                if (t.IsClass && t != typeof(string) && !t.IsArray)
                {
                    c.RefKey = KeyOf(t, conn);
                    if (c.RefKey == null)
                        continue;
                    string keyName = c.RefKey.Name;
                    if (keyName.StartsWith(t.Name, StringComparison.Ordinal))
                        keyName = keyName.Substring(t.Name.Length);
                    else if (keyName.EndsWith("Id", StringComparison.Ordinal))
                        keyName = "Id";
                    c.Name = p.Name + keyName;
                }
                if (columns.Contains(c.Name))
                    result.Add(c);
            }
            // A reference wins over a plain property stored in the same column; a read fills both.
            result.RemoveAll(c => write && c.RefKey == null && result.Exists(r => r.RefKey != null
                && string.Equals(r.Name, c.Name, StringComparison.OrdinalIgnoreCase)));
            return result;
        }

        private static PropertyInfo KeyOf(Type type, DbConnection conn)
        {
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo p in properties)
            {
                PropertyCommentAttribute comment = p.GetCustomAttribute<PropertyCommentAttribute>();
                if (comment != null && comment.IsKey)
                    return p;
            }
            string primaryKey = GetTable(conn, type.Name).PrimaryKey;
            foreach (PropertyInfo p in properties)
            {
                if (string.Equals(p.Name, primaryKey, StringComparison.OrdinalIgnoreCase))
                    return p;
            }
            return null;
        }

        private static TableInfo GetTable(DbConnection conn, string name)
        {
            string cacheKey = conn.ConnectionString + "|" + name;
            lock (_lock)
            {
                TableInfo info;
                if (_tables.TryGetValue(cacheKey, out info))
                    return info;
                info = new TableInfo();
                using (DbCommand cmd = Command(conn, "PRAGMA table_info(" + Quote(name) + ")", new object[0]))
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // Columns of table_info: cid, name, type, notnull, dflt_value, pk.
                    while (reader.Read())
                    {
                        info.Columns.Add(reader.GetString(1));
                        if (reader.GetInt64(5) == 1)
                            info.PrimaryKey = reader.GetString(1);
                    }
                }
                string master = "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @p0";
                using (DbCommand cmd = Command(conn, master, new object[] { name }))
                {
                    string sql = cmd.ExecuteScalar() as string;
                    info.AutoIncrement = sql != null
                        && sql.IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0;
                }
                _tables[cacheKey] = info;
                return info;
            }
        }

        private static object DbValue(Column c, object entity)
        {
            object value = c.Property.GetValue(entity, null);
            if (c.RefKey != null && value != null)
                value = c.RefKey.GetValue(value, null);
            return ToDb(value);
        }

        private static object ToDb(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is bool)
                return (bool)value ? 1 : 0;
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (value is Enum)
                return Convert.ToInt64(value);
            return value;
        }

        private static object FromDb(object value, Type type)
        {
            if (value == null || value == DBNull.Value)
                return null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(bool))
                return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            if (t == typeof(DateTime) && value is string)
                return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            if (t.IsEnum)
                return Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (t.IsInstanceOfType(value))
                return value;
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets a property through its setter, or through its field "_" + camelCase(name) when it
        /// has none. A null value leaves a value type at its default.
        /// </summary>
        private static void SetValue(object entity, PropertyInfo property, object value)
        {
            if (property.GetSetMethod(true) != null)
            {
                property.SetValue(entity, value, null);
                return;
            }
            string fieldName = "_" + char.ToLowerInvariant(property.Name[0]) + property.Name.Substring(1);
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                | BindingFlags.DeclaredOnly;
            FieldInfo field = null;
            for (Type t = entity.GetType(); field == null; t = t.BaseType)
                field = t.GetField(fieldName, flags);
            field.SetValue(entity, value);
        }

        private static void Execute(DbConnection conn, string sql, IList<object> values)
        {
            using (DbCommand cmd = Command(conn, sql, values))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private static DbCommand Command(DbConnection conn, string sql, IList<object> values)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < values.Count; i++)
            {
                DbParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i];
                cmd.Parameters.Add(parameter);
            }
            return cmd;
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }
}
