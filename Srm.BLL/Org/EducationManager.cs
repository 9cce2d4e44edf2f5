/*
 * Creates, edits and removes education organisations by running named data operations through
 * DataManager. Each method packs fields of the CityOrgInfo into a DataParameter under fixed names,
 * runs the operation and ignores its return value. Success means only that no exception was
 * thrown; any failure is logged and reported as false.
 */
using Gxi.Log;
using Srm.BLL.Statistic;
using Srm.Model.DTO.Org;
using Srm.Model.DTO.Statistic;

namespace Srm.BLL.Org
{
    public class EducationManager : IEducationManager
    {
        LogHelper logHelper = new LogHelper(typeof(SchoolManager));
        public bool AddEducation(CityOrgInfo cityOrg)
        {
            IDataManager iDataManager = new DataManager();
            DataParameter param = new DataParameter();
            param.Add("OrgName", cityOrg.OrgName);
            param.Add("ParentOrgId", cityOrg.ParentOrgId);
            // The parameter is named RegionId but takes its value from CityRegionId.
            param.Add("RegionId", cityOrg.CityRegionId);
            try
            {
                iDataManager.GetDateByName("CreateEducation", param);
                return true;
            }
            catch (System.Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }
        public bool EditEducation(CityOrgInfo cityOrg)
        {
            IDataManager iDataManager = new DataManager();
            DataParameter param = new DataParameter();
            // Edit sends OrgId plus the same three fields that creation sends, so OrgId selects
            // the row to change.
            param.Add("OrgId", cityOrg.OrgId);
            param.Add("OrgName", cityOrg.OrgName);
            param.Add("ParentOrgId", cityOrg.ParentOrgId);
            param.Add("RegionId", cityOrg.CityRegionId);
            try
            {
                iDataManager.GetDateByName("EditEducation", param);
                return true;
            }
            catch (System.Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }
        public bool RemoveCityOrg(CityOrgInfo cityOrg)
        {
            IDataManager iDataManager = new DataManager();
            DataParameter param = new DataParameter();
            // Only OrgId is sent; the other fields of cityOrg are not read.
            param.Add("OrgId", cityOrg.OrgId);
            try
            {
                iDataManager.GetDateByName("DeleteCityOrg", param);
                return true;
            }
            catch (System.Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }
    }
}
