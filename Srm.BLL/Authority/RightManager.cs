/*
 * Reads rights through the right DAO and switches account rights on or off through named data
 * operations. Any exception is logged and replaced by null or false instead of being thrown. Three
 * reads are explicit IRightManager members, reachable only through the interface, while the
 * org-type lookup and EditAccountRights are public on the class.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Authority;
using Srm.Model.DTO.Authority;
using Gxi.Log;
using Srm.BLL.Org;
using Srm.Model.DTO.Statistic;
using Srm.BLL.Statistic;

namespace Srm.BLL.Authority
{
	public class RightManager : IRightManager
	{
        private LogHelper logHelper = new LogHelper(typeof(RightManager));
        private IRightDao rightDao = DaoFactory.GetRightDao();
		#region IRightManager 成员

		RightInfo IRightManager.GetRight(int rightId)
		{
            try
            {
                return rightDao.GetEntity(rightId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
		}

        List<RightInfo> IRightManager.GetAllRights()
		{
            try
            {
                return rightDao.GetAllEntities();
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
		}

		List<RightInfo> IRightManager.GetRightsByModuleId(int _moduleId)
		{
            try
            {
                return rightDao.GetRightsByModuleId(_moduleId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
		}

        public List<RightInfo> GetOrgTypeRightByAccountId(int AccountId)
        {
            try
            {
                return rightDao.GetOrgTypeRightByAccountId(AccountId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }



        /// <summary>
        /// Type 1 runs the RoleRight_Open operation and type 2 runs RoleRight_Close, once per
        /// account, with that account's id and the right's id; any other type runs nothing and
        /// still returns true.
        /// </summary>
        public bool EditAccountRights(List<AccountInfo> AccountInfoList, RightInfo right,int type) 
        {
            try
            {
                IDataManager dataManager = new DataManager();
                // An empty account list makes no calls and returns true.
                if (type == 1)
                {
                    foreach (AccountInfo ai in AccountInfoList)
                    {
                        DataParameter dp = new DataParameter();
                        dp.Add("AccountId", ai.AccountId);
                        dp.Add("Right", right.RightId);
                        // The operation's result is discarded; only an exception counts as
                        // failure.
                        dataManager.GetDateByName("RoleRight_Open", dp);

                    }
                    
                }
                if (type == 2)
                {
                    foreach (AccountInfo ai in AccountInfoList)
                    {
                        DataParameter dp = new DataParameter();
                        dp.Add("AccountId", ai.AccountId);
                        dp.Add("Right", right.RightId);
                        dataManager.GetDateByName("RoleRight_Close", dp);

                    }

                }
                // Each account is sent separately, so an exception part way through leaves the
                // calls for earlier accounts already made while the method returns false.
                return true;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }

        }


		#endregion
	}
}
