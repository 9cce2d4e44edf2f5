/*
 * Opens SQLite connections for the data layer, runs the embedded schema script once per connection
 * string in each process, and offers helpers for executing SQL with "@Name", value parameter
 * pairs. Execute, Insert, Scalar and Query each open their own connection through Open, build the
 * command with Command, which converts values through ToDb, and dispose both before returning.
 * Fill turns a reader into an in-memory DataSet, and the To* helpers turn DBNull back into null or
 * CLR values. The static constructor hands Open to the ORM broker, so the broker and these helpers
 * share the same connection string and schema step.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;

namespace Srm.Proxy.DataProvider
{
    /// <summary>
    /// The SQLite database of the data layer. Its connection string is the host's "Srm" unless set;
    /// the embedded Schema.sql is applied the first time each connection string is opened. The ORM
    /// broker opens its connections here too.
    /// </summary>
    public static class SrmDatabase
    {
        /// <summary>
        /// Holds the connection strings whose schema script has already run in this process. Open
        /// reads and writes it only while holding a lock on it.
        /// </summary>
        private static readonly HashSet<string> _prepared = new HashSet<string>();
        private static string _connectionString;

        /// <summary>
        /// A static constructor runs only when SrmDatabase is first used, so the broker picks up
        /// this Open only after some member of this class has been touched.
        /// </summary>
        static SrmDatabase()
        {
            Gxi.Orm.EntityBroker.EntityBrokerSession.Open = Open;
        }

        public static string ConnectionString
        {
            get
            {
                if (_connectionString == null)
                {
                    // Reads the configuration only once. ConnectionStrings returns null for a
                    // missing "Srm" entry, and the .ConnectionString access then throws
                    // NullReferenceException.
                    _connectionString = ConfigurationManager.ConnectionStrings["Srm"].ConnectionString;
                }
                return _connectionString;
            }
            // A new value affects later Open calls, and a string not seen before gets its own
            // schema run. Setting null makes the next read fall back to the configuration.
            set { _connectionString = value; }
        }

        public static SqliteConnection Open()
        {
            string connectionString = ConnectionString;
            SqliteConnection conn = new SqliteConnection(connectionString);
            // The schema runs on this same connection. Because the lock is held during the run,
            // concurrent first opens wait and the script runs only once. The script runs again in
            // every new process, so it must succeed against a database that already has the
            // schema.
            conn.Open();
            lock (_prepared)
            {
                if (!_prepared.Contains(connectionString))
                {
                    using (StreamReader reader = new StreamReader(typeof(SrmDatabase).Assembly.GetManifestResourceStream("Schema.sql")))
                    using (SqliteCommand cmd = new SqliteCommand(reader.ReadToEnd(), conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    // The string is recorded only after the script succeeds, so a failed run is
                    // retried on the next Open.
                    _prepared.Add(connectionString);
                }
            }
            // The caller owns the open connection and must dispose it.
            return conn;
        }

        /// <summary>
        /// A command whose parameters come in name/value pairs ("@Name", value, ...).
        /// </summary>
        public static SqliteCommand Command(SqliteConnection conn, string sql, params object[] nameValuePairs)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            // Reads pairs while both members are present, so a trailing odd element is ignored;
            // for example, ("@A", 1, "@B") binds only @A. A non-string name throws
            // InvalidCastException.
            for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
            {
                AddParameter(cmd, (string)nameValuePairs[i], nameValuePairs[i + 1]);
            }
            return cmd;
        }

        public static void AddParameter(SqliteCommand cmd, string name, object value)
        {
            // Lets callers pass names without the prefix; DataDao relies on this when it passes
            // "value" and its Hashtable keys.
            if (!name.StartsWith("@"))
            {
                name = "@" + name;
            }
            cmd.Parameters.AddWithValue(name, ToDb(value));
        }

        public static object ToDb(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is DateTime)
            {
                // Stores dates as fixed-format text down to milliseconds, so they sort in time
                // order as text and ToDate can parse them back.
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (value is Enum)
            {
                // Enums are stored as their numeric value. Booleans are stored as 1 or 0, which
                // ToBool turns back into a bool.
                return Convert.ToInt64(value);
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            return value;
        }

        public static int Execute(string sql, params object[] nameValuePairs)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, nameValuePairs))
            {
                // Returns the number of affected rows; the DAOs' Remove and Edit turn a count of 0
                // into false.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs an INSERT and returns the key that SQLite generated for it.
        /// </summary>
        public static int Insert(string sql, params object[] nameValuePairs)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql + "; SELECT last_insert_rowid();", nameValuePairs))
            {
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        public static object Scalar(string sql, params object[] nameValuePairs)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, nameValuePairs))
            {
                object value = cmd.ExecuteScalar();
                // ExecuteScalar returns null when there are no rows and DBNull for a NULL value;
                // the caller gets null in both cases.
                return value == DBNull.Value ? null : value;
            }
        }

        public static DataTable Query(string sql, params object[] nameValuePairs)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, nameValuePairs))
            {
                // Only the first result set is returned.
                return Fill(cmd).Tables[0];
            }
        }

        /// <summary>
        /// Every result set of the command as a table; a command that returns no rows gives one
        /// empty table.
        /// </summary>
        public static DataSet Fill(SqliteCommand cmd)
        {
            DataSet ds = new DataSet();
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                do
                {
                    // A result with no columns becomes a table only when it comes first. Otherwise
                    // it is skipped, and in a do-while loop continue jumps to the condition, so
                    // NextResult still moves on. Tables[0] therefore always exists, though it can
                    // be that empty leading table.
                    if (reader.FieldCount == 0 && ds.Tables.Count > 0)
                    {
                        continue;
                    }
                    DataTable table = new DataTable();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns are typed as object, so each value keeps the CLR type the reader
                        // returned, such as Int64, Double, String or byte[].
                        table.Columns.Add(reader.GetName(i), typeof(object));
                    }
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    ds.Tables.Add(table);
                }
                while (reader.NextResult());
            }
            return ds;
        }

        public static bool IsNull(object value)
        {
            return value == null || value == DBNull.Value;
        }

        public static int? ToInt(object value)
        {
            return IsNull(value) ? (int?)null : Convert.ToInt32(value);
        }

        public static string ToStr(object value)
        {
            return IsNull(value) ? null : value.ToString();
        }

        public static DateTime? ToDate(object value)
        {
            // Parses text such as the format that ToDb writes; NULL yields null.
            return IsNull(value) ? (DateTime?)null : DateTime.Parse(value.ToString());
        }

        public static bool ToBool(object value)
        {
            // NULL and 0 give false, and any other integer gives true.
            return !IsNull(value) && Convert.ToInt64(value) != 0;
        }
    }
}
