/*
 * Imports the data named by dataName from an XML string for one class id and returns a DataSet.
 */
using System;
using System.Data;

namespace Srm.BLL.ImportData
{
    public interface IImportDataManager
    {
        DataSet ImportDataByName(string dataName, string xmlString, Int32 classId);
    }
}
