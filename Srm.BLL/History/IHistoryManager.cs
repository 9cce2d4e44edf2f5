/*
 * Operation history contract: records one action by an account on a student, then reads entries
 * back by history id, student, account or criteria.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.History;

namespace Srm.BLL.History
{
    public interface IHistoryManager
    {
        /// <summary>
        /// operateKind is a plain Int32 code, and its values are not defined in this interface.
        /// </summary>
        bool LogOperation(Int32 accountId, String studentId, String operateLog, Int32 operateKind);

        OperationHistory GetOperateHistory(Int32 historyId);

        List<OperationHistory> GetOperateHistoriesByStudentId(String studentId);

        List<OperationHistory> GetOperateHistoriesByAccountId(Int32 accountId);

        List<OperationHistory> FindOperateHistories(HistoryCriteria historyCriteria);
    }
}
