using System.Collections.Generic;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.History;
using Srm.Model.DTO;
using Srm.Model.DTO.History;
using Srm.Proxy.DAOImpl.Generic;

namespace Srm.Proxy.DAOImpl.History
{
    /// <summary>
    /// Operation history; the student's code and name and the account's user name and name come
    /// from OperationHistoryView.
    /// </summary>
    public class OperationHistoryDao : GenericDao<OperationHistory, int>, IOperationHistoryDao
    {
        /// <summary>
        /// By HistoryCriteria, each field matched as given; 0/null for any.
        /// </summary>
        public override List<OperationHistory> FindEntities(ICriteria criteria)
        {
            HistoryCriteria c = (HistoryCriteria)criteria;
            List<ParamInfo> conditions = new List<ParamInfo>();
            Match(conditions, "StudentId", c.StudentId);
            Match(conditions, "StudentCode", c.StudentCode);
            Match(conditions, "StudentName", c.StudentName);
            Match(conditions, "AccountId", c.AccountId == 0 ? null : (object)c.AccountId);
            Match(conditions, "AccountUserName", c.AccountUserName);
            Match(conditions, "AccountName", c.AccountName);
            Match(conditions, "OperateKind", c.OperateKind == 0 ? null : (object)c.OperateKind);
            return (List<OperationHistory>)broker.FindAll(conditions.ToArray());
        }

        private static void Match(List<ParamInfo> conditions, string name, object value)
        {
            if (value != null)
            {
                conditions.Add(new ParamInfo { Name = name, Value = value });
            }
        }
    }
}
