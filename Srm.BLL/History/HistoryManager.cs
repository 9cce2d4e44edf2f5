/*
 * Records and reads student operation history. LogOperation fills a new OperationHistory from its
 * arguments and hands it to the operation-history DAO. The query methods either fetch one record
 * by id or build a HistoryCriteria and pass it to FindOperateHistories. Every DAO call is wrapped
 * so that an exception is logged through logHelper and becomes false or null instead of
 * propagating, so callers must check the return value.
 */
using System;
using Gxi.Log;
using Srm.Model.DTO.History;
using Srm.BLL.DataInterface.Generic;
using System.Collections.Generic;
using Srm.BLL.DataInterface.DaoHelper;

namespace Srm.BLL.History
{
    /// <summary>
    /// 学生历史操作记录的集成操作类
    /// </summary>
    public class HistoryManager : IHistoryManager
    {
        #region 字段和构造函数

        /// <summary>
        /// 日志类
        /// </summary>
        private LogHelper logHelper = new LogHelper(typeof(HistoryManager));

        #endregion

        #region IHistoryManager 成员

        /// <summary>
        /// 记录操作
        /// </summary>
        /// <param name="accountId">用户Id</param>
        /// <param name="studentId">学生Id</param>
        /// <param name="operateLog">操作日志信息</param>
        /// <param name="operateKind">操作类型</param>
        /// <returns>成功返回true 失败返回false</returns>
        bool IHistoryManager.LogOperation(int accountId, string studentId, string operateLog, int operateKind)
        {
            try
            {
                // The record is obtained from the factory method and only the four properties
                // below are filled from the arguments.
                OperationHistory operationHistory = OperationHistory.CreateNewOperationHistory();

                operationHistory.StudentId = studentId;
                operationHistory.OperateLog = operateLog;
                operationHistory.OperateKind = operateKind;
                operationHistory.AccountId = accountId;

                // If Add throws, the catch returns false, so true means only that Add returned
                // without throwing.
                DaoFactory.GetOperationHistoryDao().Add(operationHistory);

                return true;
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);

                return false;
            }
        }

        /// <summary>
        /// 根据历史记录Id查询历史记录
        /// </summary>
        /// <param name="historyId">记录Id</param>
        /// <returns>成功返回指定的历史记录 失败返回null</returns>
        OperationHistory IHistoryManager.GetOperateHistory(int historyId)
        {
            try
            {
                // A null result can mean either a logged exception or a null returned by the DAO
                // itself.
                return DaoFactory.GetOperationHistoryDao().GetEntity(historyId);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);

                return null;
            }
        }

        /// <summary>
        /// 根据学生号查找操作记录
        /// </summary>
        /// <param name="studentId">学生Id</param>
        /// <returns>返回操作记录的List</returns>
        List<OperationHistory> IHistoryManager.GetOperateHistoriesByStudentId(string studentId)
        {
            HistoryCriteria criteria = new HistoryCriteria();

            criteria.StudentId = studentId;

            // The interface cast is needed because FindOperateHistories is implemented explicitly
            // and cannot be called on this directly; errors therefore reach the caller as a null
            // list, not an exception.
            return ((IHistoryManager) this).FindOperateHistories(criteria);
        }

        /// <summary>
        /// 根据用户Id查找操作记录
        /// </summary>
        /// <param name="accountId">用户Id</param>
        /// <returns>返回操作记录的List</returns>
        List<OperationHistory> IHistoryManager.GetOperateHistoriesByAccountId(int accountId)
        {
            HistoryCriteria criteria = new HistoryCriteria();

            // Only AccountId is set, so the search narrows by account alone, in the same way the
            // method above narrows by student.
            criteria.AccountId = accountId;

            return ((IHistoryManager) this).FindOperateHistories(criteria);
        }

        /// <summary>
        /// 根据条件对象查找历史记录
        /// </summary>
        /// <param name="historyCriteria">条件对象</param>
        /// <returns>成功返回找到的历史记录 失败返回null</returns>
        List<OperationHistory> IHistoryManager.FindOperateHistories(HistoryCriteria historyCriteria)
        {
            try
            {
                // The criteria object is passed to the DAO unchanged and is not checked for null
                // here; any exception is logged and null is returned.
                return DaoFactory.GetOperationHistoryDao().FindEntities(historyCriteria);
            }
            catch (Exception e)
            {
                logHelper.Log(e, true);

                return null;
            }
        }

        #endregion
    }
}
