using Gxi.Log;
using Srm.BLL.Statistic;
using Srm.Model.DTO.Org;
using Srm.Model.DTO.Statistic;

namespace Srm.BLL.Org
{
    public class EducationManager : IEducationManager
    {
        LogHelper logHelper = new LogHelper(typeof(EducationManager));
        /// <summary>
        /// Creates, edits and removes education-office organisations through named data commands.
        /// Each method returns false on any exception after logging it, so callers see no error
        /// detail.
        /// </summary>
        public bool AddEducation(CityOrgInfo cityOrg)
        {
            IDataManager iDataManager = new DataManager();
            DataParameter param = new DataParameter();
            param.Add("OrgName", cityOrg.OrgName);
            param.Add("ParentOrgId", cityOrg.ParentOrgId);
            param.Add("RegionId", cityOrg.CityRegionId);
            try
            {
                return iDataManager.GetDateByName("CreateEducation", param) != null;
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
            param.Add("OrgId", cityOrg.OrgId);
            param.Add("OrgName", cityOrg.OrgName);
            param.Add("ParentOrgId", cityOrg.ParentOrgId);
            param.Add("RegionId", cityOrg.CityRegionId);
            try
            {
                return iDataManager.GetDateByName("EditEducation", param) != null;
            }
            catch (System.Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }
        /// <summary>
        /// Only OrgId is sent to the delete command; the other fields of cityOrg are ignored.
        /// </summary>
        public bool RemoveCityOrg(CityOrgInfo cityOrg)
        {
            IDataManager iDataManager = new DataManager();
            DataParameter param = new DataParameter();
            param.Add("OrgId", cityOrg.OrgId);
            try
            {
                return iDataManager.GetDateByName("DeleteCityOrg", param) != null;
            }
            catch (System.Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }
    }
}
