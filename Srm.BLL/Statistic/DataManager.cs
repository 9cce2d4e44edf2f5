/*
 * Runs named statistics queries and statements through the data DAO. Both methods pass the
 * parameter on unchanged unless it implements IConvertHashtable, in which case its ToHashtable()
 * result is sent instead. Any exception is logged with false as the second Log argument and turned
 * into a null DataSet or a false result.
 */
using System;
using System.Data;


using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Exam;
using Srm.Model.DTO.Statistic;

using Gxi.Log;
using Srm.BLL.DataInterface.Statistic;

namespace Srm.BLL.Statistic
{
    /// <summary>
    /// 统计数据访问管理层实现
    /// </summary>
    public class DataManager : IDataManager
    {
        private readonly LogHelper logHelper = new LogHelper(typeof(DataManager));

        #region IDateManager 成员

        DataSet IDataManager.GetDateByName(string dataName, object parameter)
        {
            try
            {
                // An object that can convert itself is flattened to a Hashtable first; any other
                // object, including null, goes to the DAO as it is.
                if (parameter is IConvertHashtable)
                {
                    IConvertHashtable i = parameter as IConvertHashtable;
                    return DaoFactory.GetDataDao().GetDateByName(dataName, i.ToHashtable());
                }
                else
                    return DaoFactory.GetDataDao().GetDateByName(dataName, parameter);                
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, false);
                return null;
            }
        }

        #endregion

        public bool ExecStatement(string dataName, object parameter)
        {
            try
            {
                if (parameter is IConvertHashtable)
                {
                    IConvertHashtable i = parameter as IConvertHashtable;
                    DaoFactory.GetDataDao().ExecStatement(dataName, i.ToHashtable());
                    // True only means no exception was thrown; nothing else about the statement is
                    // checked.
                    return true;
                }
                else
                {
                    DaoFactory.GetDataDao().ExecStatement(dataName, parameter);
                    return true;
                }
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, false);
                return false;
            }
        }
    }
}
