/*
 * Looks up named SQL statements from the embedded Statements.xml, runs them through SrmDatabase,
 * and returns the results as a DataSet, a list of Hashtables, one Hashtable or a single typed
 * value. Every public method goes through Run, which takes the SQL from GetStatement, opens a
 * connection with SrmDatabase.Open and binds the parameters. SrmDatabase.Fill then reads every
 * result set into memory before the connection is disposed. The statement table is process-wide
 * static state: it is loaded once, on the first lookup, and after that no more statements are read
 * from the resource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Microsoft.Data.Sqlite;

using Srm.BLL.DataInterface.Statistic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Statistic
{
    /// <summary>
    /// Runs the named statements of the embedded Statements.xml. A Hashtable parameter binds @Key
    /// for each entry, any other non-null parameter binds @value.
    /// </summary>
    public class DataDao : IDataDao
    {
        /// <summary>
        /// Maps a statement's name attribute to its SQL text; it stays null until the first
        /// GetStatement call fills it.
        /// </summary>
        private static Dictionary<string, string> _statements;

        public static string GetStatement(string name)
        {
            if (_statements == null)
            {
                Dictionary<string, string> statements = new Dictionary<string, string>();
                XmlDocument doc = new XmlDocument();
                doc.Load(typeof(DataDao).Assembly.GetManifestResourceStream("Statements.xml"));
                // Takes every statement element at any depth. If two elements share a name, the
                // later one wins, and an element without a name attribute is stored under the
                // empty key.
                foreach (XmlElement e in doc.SelectNodes("//statement"))
                {
                    statements[e.GetAttribute("name")] = e.InnerText;
                }
                // The field is assigned only after the dictionary is fully built, so a lookup
                // never sees a partly filled table.
                _statements = statements;
            }
            string sql;
            // An unknown name raises ArgumentException before any connection is opened.
            if (!_statements.TryGetValue(name, out sql))
            {
                throw new ArgumentException("No statement named " + name);
            }
            return sql;
        }

        private static DataSet Run(string name, object parameters)
        {
            using (SqliteConnection conn = SrmDatabase.Open())
            using (SqliteCommand cmd = new SqliteCommand(GetStatement(name), conn))
            {
                // Only a Hashtable is spread into one parameter per entry. AddParameter adds the
                // '@' when a key lacks it, so the keys "Id" and "@Id" both bind @Id. A null
                // argument binds nothing.
                if (parameters is Hashtable)
                {
                    foreach (DictionaryEntry entry in (Hashtable)parameters)
                    {
                        SrmDatabase.AddParameter(cmd, entry.Key.ToString(), entry.Value);
                    }
                }
                else if (parameters != null)
                {
                    SrmDatabase.AddParameter(cmd, "value", parameters);
                }
                // The DataSet is filled completely before the using blocks close the connection,
                // so callers can read it afterwards.
                return SrmDatabase.Fill(cmd);
            }
        }

        public DataSet GetDateByName(string dataName, object parameter)
        {
            return Run(dataName, parameter);
        }

        public List<Hashtable> GetHashtableDateListByName(string dataName, object parameters)
        {
            List<Hashtable> list = new List<Hashtable>();
            // Reads only the first result set. Fill always returns at least one table, so
            // Tables[0] exists even when the statement returns no rows.
            DataTable table = Run(dataName, parameters).Tables[0];
            foreach (DataRow row in table.Rows)
            {
                Hashtable h = new Hashtable();
                foreach (DataColumn column in table.Columns)
                {
                    // Each row becomes a Hashtable keyed by column name, with DBNull turned into
                    // null. Hashtable keys are case-sensitive by default, so callers must match
                    // the column's spelling exactly.
                    h[column.ColumnName] = SrmDatabase.IsNull(row[column]) ? null : row[column];
                }
                list.Add(h);
            }
            return list;
        }

        public Hashtable GetHashtableDateByName(string dataName, object parameters)
        {
            List<Hashtable> list = GetHashtableDateListByName(dataName, parameters);
            // Returns null when no row matches and ignores every row after the first.
            return list.Count == 0 ? null : list[0];
        }

        public T GetDate<T>(string dataName, object parameters)
        {
            DataTable table = Run(dataName, parameters).Tables[0];
            // Takes the first column of the first row. With no row or a NULL value the result is
            // default(T), so 0 for int and null for int?.
            if (table.Rows.Count == 0 || SrmDatabase.IsNull(table.Rows[0][0]))
            {
                return default(T);
            }
            // Convert.ChangeType cannot target Nullable types, so the underlying type is used
            // instead. For example, T = int? with an SQLite Int64 of 5 converts to Int32 5, and
            // the boxed int then unboxes to int?.
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(table.Rows[0][0], type);
        }

        public object ExecStatement(string statementName, object parameters)
        {
            // Does the same as GetDateByName but returns the DataSet typed as object.
            return Run(statementName, parameters);
        }
    }
}
