/*
 * Runs a named data query for an import. It passes the import XML, the current account's id from
 * AccountHelper and the class id as parameters, and it returns the query's DataSet.
 */
using System.Data;
using Srm.BLL.Statistic;
using Srm.BLL.Authority;
using Srm.Model.DTO.Statistic;

using Srm.BLL.DataInterface.DaoHelper;

namespace Srm.BLL.ImportData
{
    public class ImportDataManager : IImportDataManager
    {
        public DataSet ImportDataByName(string dataName, string xmlString, int classId)
        {
            IDataManager myIDataManager = new DataManager();
            AccountHelper myAccountHelper = new AccountHelper();
            DataParameter dataParameter = new DataParameter();
            dataParameter.Add("xmlString", xmlString);
            dataParameter.Add("AccountId", myAccountHelper.GetAccountId());
            dataParameter.Add("ClassId", classId);
            return myIDataManager.GetDateByName(dataName, dataParameter);
        }
    }
}
