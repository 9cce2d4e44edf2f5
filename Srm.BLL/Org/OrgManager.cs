/*
 * Business layer for the city organisation tree. Most calls pass to the city-org DAO, and any
 * exception becomes a logged null or false. Adding an organisation also adds its organisation
 * framework and then reloads the new node, while removal only changes its status. Two read methods
 * prune the returned tree in place: one cuts it to two levels, the other keeps the part at or
 * above type code 3, optionally only with type-3 nodes offering a given schooling length.
 */
using System;
using System.Collections.Generic;

using Gxi.Log;
using Castle.DynamicProxy;

using Srm.Model.DTO.Org;
using Srm.BLL.DataInterface.Org;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model;
using Srm.Model.DataCode;

namespace Srm.BLL.Org
{
    public class OrgManager : IOrgManager
    {
        LogHelper logHelper = new LogHelper(typeof(OrgManager));

        ICityOrgDao cityOrgDao = DaoFactory.GetCityOrgDao();


        #region IOrgManager Members

        CityOrgInfo IOrgManager.AddCityOrg(CityOrgInfo cityOrg)
        {
            try
            {
                // The DAO's returned object replaces the argument, because its OrgId is needed for
                // the framework row below.
                cityOrg = cityOrgDao.AddCityOrg(cityOrg);

                OrgFrameworkInfo orgFramework = new OrgFrameworkInfo();
                orgFramework.CityOrgId = cityOrg.OrgId;
                // The framework name is the organisation name plus a fixed suffix.
                orgFramework.FrameworkName = cityOrg.OrgName + "机构";


                IOrgFrameworkDao orgFrameworkDao = DaoFactory.GetOrgFrameworkDao();
                orgFrameworkDao.AddOrgFramework(orgFramework);

                // The call goes through the interface because GetCityOrg is an explicit
                // implementation; the reload also writes GetCityOrg's timing log entry.
                return ((IOrgManager)this).GetCityOrg(cityOrg.OrgId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        bool IOrgManager.EditCityOrg(CityOrgInfo cityOrg)
        {
            try
            {
                return cityOrgDao.EditCityOrg(cityOrg);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        bool IOrgManager.RemoveCityOrg(CityOrgInfo cityOrg)
        {
            try
            {
                // Removal is a status change to 0 through SetCityOrgStatus, not a deletion, and
                // SetCityOrgStatus already catches its own exceptions.
                return SetCityOrgStatus(cityOrg.OrgId, 0);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }



        CityOrgInfo IOrgManager.GetCityOrg(int orgId)
        {
            try
            {
                DateTime start = DateTime.Now;

                CityOrgInfo cityOrg = cityOrgDao.GetCityOrg(orgId);

                DateTime end = DateTime.Now;

                // The elapsed DAO time is logged at Warn level on every call, not only on slow
                // ones.
                logHelper.Log(MsgLevel.Warn, (end - start).ToString());

                return cityOrg;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }



        CityOrgInfo IOrgManager.GetTowTierCityOrg(int orgId)
        {
            try
            {

                CityOrgInfo cityOrg = cityOrgDao.GetCityOrg(orgId);

                // Grandchildren are cleared on the object the DAO returned, so the result holds
                // the node and its direct children only.
                foreach (CityOrgInfo co in cityOrg.ChildrenOrg)
                {
                    co.ChildrenOrg.Clear();
                }

                return cityOrg;

            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }



        CityOrgInfo IOrgManager.GetSchoolUpCityOrg(int orgId, byte? schoolingLengthCode)
        {
            CityOrgInfo cityOrg;

            try
            {

                cityOrg = cityOrgDao.GetCityOrg(orgId);

                // Type codes 4 and 5 throw here, and the catch below turns that into a null
                // result.
                FilterGradeAndClassCityOrg(cityOrg);

                FilterSchoolCityOrg(ref cityOrg, schoolingLengthCode);
                // Null here means the requested node has type code 3 but lacks the requested
                // schooling length.
                if (cityOrg == null)
                    return null;

                // The loop runs from the end because FilterBureauCityOrg can remove the current
                // child from this list, and removing index i-1 leaves the lower indexes valid.
                // Example: children A (type 3, lengths {6}) and B (type 3, lengths {3}) with code
                // 3 requested. B is kept with its children cleared, then A is removed, leaving
                // only B.
                for (int i = cityOrg.ChildrenOrg.Count; i > 0; i--)
                {
                    CityOrgInfo tmp = cityOrg.ChildrenOrg[i-1];
                    FilterBureauCityOrg(tmp, cityOrg, schoolingLengthCode);
                }

                return cityOrg;

            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        List<CityOrgInfo> IOrgManager.FindCityOrgs(CityOrgCriteria cityOrgCriteria)
        {
            try
            {
                return cityOrgDao.FindCityOrgs(cityOrgCriteria);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        #endregion


        private void FilterGradeAndClassCityOrg(CityOrgInfo cityOrgInfo)
        {
            if (cityOrgInfo.OrgType.OrgTypeCode == 4 || cityOrgInfo.OrgType.OrgTypeCode == 5)//过滤掉年段班级
            {
                throw new Exception("Not School Up CityOrg be Request!");
            }
        }

        private void FilterSchoolCityOrg(ref CityOrgInfo cityOrgInfo, byte? schoolingLengthCode)
        {
            if (cityOrgInfo.OrgType.OrgTypeCode == 3)
            {
                cityOrgInfo.ChildrenOrg.Clear();
                if (schoolingLengthCode.HasValue)
                {
                    foreach (SchoolingLength sl in cityOrgInfo.SchoolingLengthes)
                    {
                        if (sl.SchoolingLengthCode == schoolingLengthCode.Value)
                            return;
                    }
                    cityOrgInfo = null;
                }
            }
        }

        private void FilterBureauCityOrg(CityOrgInfo cityOrgInfo, CityOrgInfo parentCityOrg, byte? schoolingLengthCode)
        {
            if (cityOrgInfo.OrgType.OrgTypeCode == 3)
            {
                cityOrgInfo.ChildrenOrg.Clear();
                if (schoolingLengthCode.HasValue)
                {
                    foreach (SchoolingLength sl in cityOrgInfo.SchoolingLengthes)
                    {
                        if (sl.SchoolingLengthCode == schoolingLengthCode.Value)
                            return;
                    }
                    parentCityOrg.ChildrenOrg.Remove(cityOrgInfo);
                }
            }
            else
            {
                // Nodes of other types are never removed themselves, even when all their type-3
                // descendants are pruned away. Their children are walked backwards for the same
                // reason as in GetSchoolUpCityOrg.
                for (int i = cityOrgInfo.ChildrenOrg.Count; i > 0; i--)
                {
                    CityOrgInfo tmp = cityOrgInfo.ChildrenOrg[i - 1];
                    FilterBureauCityOrg(tmp, cityOrgInfo, schoolingLengthCode);
                }
            }
        }

        public bool SetCityOrgStatus(int orgId, byte status)
        {
            try
            {
                return cityOrgDao.SetCityOrgStatus(orgId, status);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }
    }
}
