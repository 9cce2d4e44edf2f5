/*
 * Provides add, edit, remove, remove-all and lookup of school groups as a thin layer over the
 * school-groups DAO, which is fetched once per manager instance. Every member catches any
 * exception and logs it. Lookups and adds then return null, and edits and removals return false,
 * so a failure looks like an empty or negative DAO result. The interface is implemented
 * explicitly, so the methods can only be reached through an IShoolGroups reference.
 */
using System;
using System.Collections.Generic;

using Gxi.Orm.EntityBroker;
using Gxi.Log;

using Srm.Model.DTO.ShoolGroups;

using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.ShoolGroup;

namespace Srm.BLL.ShoolGroup
{
    public class ShoolGroupManager : IShoolGroups
    {
        #region 属性变量
        private LogHelper logHelper = new LogHelper(typeof(ShoolGroupManager));
        private ISchoolGroupsDao schoolGroupsDao = DaoFactory.GetSchoolGroupsDao();
        #endregion

        #region 方法

        #region IShoolGroups

        List<ShoolGroups> IShoolGroups.GetAllShoolGroups()
        {
            try
            {
                return schoolGroupsDao.GetAllEntities();
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }

        List<ShoolGroups> IShoolGroups.GetAllShoolGroupsByAccountId(int accountId)
        {
            try
            {
                // The criteria sets only AccountId, so the DAO filters on the account alone.
                SchoolGroupsCriteria criteria = new SchoolGroupsCriteria();
                criteria.AccountId = accountId;

                return schoolGroupsDao.FindEntities(criteria);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }

        ShoolGroups IShoolGroups.GetShoolGroupsByShoolGroupId(int shoolGroupId)
        {
            try
            {
                return schoolGroupsDao.GetEntity(shoolGroupId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }

        ShoolGroups IShoolGroups.AddShoolGroups(ShoolGroups shoolGroups)
        {
            try
            {
                return schoolGroupsDao.Add(shoolGroups);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }

        bool IShoolGroups.EditShoolGroups(ShoolGroups shoolGroups)
        {
            try
            {
                return schoolGroupsDao.Edit(shoolGroups);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return false;
            }
        }

        bool IShoolGroups.RemoveShoolGroups(ShoolGroups shoolGroups)
        {
            try
            {
                // Forwards the whole entity; the DAO decides which fields identify the row.
                return schoolGroupsDao.Remove(shoolGroups);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return false;
            }
        }

        bool IShoolGroups.RemoveAllShoolGroups()
        {
            try
            {
                // Removes every school group in one DAO call, not only those of one account.
                return schoolGroupsDao.RemoveAll();
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return false;
            }
        } 
        #endregion

        #endregion

    }
}
