/*
 * Named-query data access for statistics: each call takes a query name and a parameter object and
 * returns the result as a DataSet, Hashtables or a typed value.
 */
using System.Collections.Generic;
using System.Collections;

using System.Data;

namespace Srm.BLL.DataInterface.Statistic
{
    public interface IDataDao
    {
        DataSet GetDateByName(string dataName,object parameter);

        List<Hashtable> GetHashtableDateListByName(string dataName, object parameters);

        Hashtable GetHashtableDateByName(string dataName, object parameters);

        T GetDate<T>(string dataName, object parameters);

        /// <summary>
        /// ExecStatement returns a plain object, so the caller must cast it.
        /// </summary>
        object ExecStatement(string statementName, object parameters);
    }
}
