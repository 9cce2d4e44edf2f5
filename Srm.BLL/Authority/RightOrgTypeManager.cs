/*
 * Manages right org type records by passing list, search, add, edit, single delete and delete-all
 * calls to the right org type DAO. Every member is an explicit IRightOrgTypeManager
 * implementation, so the class must be used through that interface. Exceptions are logged and
 * replaced by null for lookups and adds and by false for edits and deletes, so callers see a
 * failure value instead of an exception.
 */
using Srm.Model.DTO.Authority;
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Authority;
using Gxi.Log;

namespace Srm.BLL.Authority
{
    /// <summary>
    /// 权限单位业务类
    /// </summary>
    public class RightOrgTypeManager : IRightOrgTypeManager
    {
        private LogHelper logHelper = new LogHelper(typeof(RightOrgTypeManager));
        /// <summary>
        /// One DAO per manager instance, created at construction and shared by every method.
        /// </summary>
        private IRightOrgTypeDao rightOrgTypeDao = DaoFactory.GetRightOrgTypeDao();
        #region IRightOrgTypeManager 成员
        /// <summary>
        /// 获取全部类型信息
        /// </summary>
        /// <returns></returns>
        List<RightOrgType> IRightOrgTypeManager.GetAllRightOrgType()
        {
            try
            {
                return rightOrgTypeDao.GetAllEntities();
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        /// <summary>
        /// 查询权限类型
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        List<RightOrgType> IRightOrgTypeManager.FindRightOrgType(RightOrgTypeCriteria criteria)
        {
            try
            {
                // Filtering is whatever the DAO does with the criteria object; this method adds no
                // conditions of its own.
                return rightOrgTypeDao.FindEntities(criteria);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        /// <summary>
        /// 添加权限类型
        /// </summary>
        /// <param name="rightOrgType"></param>
        /// <returns></returns>
        RightOrgType IRightOrgTypeManager.AddRightOrgType(RightOrgType rightOrgType)
        {
            try
            {
                // Returns the DAO's result for the added record, or null after an exception.
                return rightOrgTypeDao.Add(rightOrgType);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }
        /// <summary>
        /// 更新权限类型
        /// </summary>
        /// <param name="rightOrgType"></param>
        /// <returns></returns>
        bool IRightOrgTypeManager.EditRightOrgType(RightOrgType rightOrgType)
        {
            try
            {
                return rightOrgTypeDao.Edit(rightOrgType);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 删除权限类型
        /// </summary>
        /// <param name="rightOrgType"></param>
        /// <returns></returns>
        bool IRightOrgTypeManager.RemoveRightOrgTypeByAppId(RightOrgType rightOrgType)
        {
            try
            {
                // The whole entity is passed to the DAO's Remove; no field is read from it here.
                return rightOrgTypeDao.Remove(rightOrgType);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 删除全部权限类型
        /// </summary>
        /// <returns></returns>
        bool IRightOrgTypeManager.RemoveAllRightOrgType()
        {
            try
            {
                // Removes every record the DAO manages in one call; a false result can come from
                // the DAO or from a caught exception.
                return rightOrgTypeDao.RemoveAll();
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
