/*
 * Exposes school function-group relations through a DAO obtained from DaoFactory when the manager
 * is created. It lists them, fetches one by group id, adds, edits or removes one, and removes all.
 * Each method catches exceptions, logs them and returns null or false, so callers must treat those
 * values as failure.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.ShoolGroup;
using Srm.Model.DTO.ShoolGroups;
using Gxi.Log;

namespace Srm.BLL.ShoolGroup
{
    public class SchoolGroupsRelationManager : ISchoolGroupsRelation
    {
        private LogHelper logHelper = new LogHelper(typeof(SchoolGroupsRelationManager));
        /// <summary>
        /// Shared by all methods of the instance; it is created at construction, so a DaoFactory
        /// failure surfaces when the manager is built rather than on a later call.
        /// </summary>
        private Srm.BLL.DataInterface.ShoolGroup.ISchoolGroupsRelation schoolGroupsRelationDao =
            DaoFactory.GetSchoolGroupsRelation();

        #region ISchoolGroupsRelationManager 成员
        /// <summary>
        /// 查询所有学校功能群组关系
        /// </summary>
        /// <returns></returns>
        List<SchoolGroupsRelation> ISchoolGroupsRelation.GetAllSchoolGroupsRelation()
        {
            try
            {
                // No filtering happens here; the DAO returns every relation, and null takes the
                // place of the list on error.
                return schoolGroupsRelationDao.GetAllEntities();
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, false);
                return null;
            }
        }

        /// <summary>
        /// 查询指定学校的功能群组关系
        /// </summary>
        /// <param name="shoolGroupId"></param>
        /// <returns></returns>
        SchoolGroupsRelation ISchoolGroupsRelation.GetSchoolGroupsRelationByShoolGroupId(int shoolGroupId)
        {
            try
            {
                // The group id goes straight to GetEntity, so the result is a single relation.
                return schoolGroupsRelationDao.GetEntity(shoolGroupId);
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, false);
                return null;
            }
        }

        /// <summary>
        /// 增加学校功能群组关系
        /// </summary>
        /// <param name="schoolGroupsRelation"></param>
        SchoolGroupsRelation ISchoolGroupsRelation.AddSchoolGroupsRelation(SchoolGroupsRelation schoolGroupsRelation)
        {
            try
            {
                // Returns the object the DAO gives back after adding, or null on error.
                return schoolGroupsRelationDao.Add(schoolGroupsRelation);
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, false);
                return null;
            }
        }

        /// <summary>
        /// 修改学校功能群组关系
        /// </summary>
        /// <param name="schoolGroupsRelation"></param>
        bool ISchoolGroupsRelation.EditSchoolGroupsRelation(SchoolGroupsRelation schoolGroupsRelation)
        {
            try
            {
                // The true or false comes from the DAO; an exception also gives false.
                return schoolGroupsRelationDao.Edit(schoolGroupsRelation);
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 删除学校功能群组关系
        /// </summary>
        /// <param name="schoolGroupsRelation"></param>
        bool ISchoolGroupsRelation.RemoveSchoolGroupsRelation(SchoolGroupsRelation schoolGroupsRelation)
        {
            try
            {
                // Removes the relation passed in, as the DAO identifies it.
                return schoolGroupsRelationDao.Remove(schoolGroupsRelation);
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 删除所有学校功能群组关系
        /// </summary>
        bool ISchoolGroupsRelation.RemoveAllSchoolGroupsRelation()
        {
            try
            {
                // Clears every relation in one DAO call, and reports the outcome only as a
                // boolean.
                return schoolGroupsRelationDao.RemoveAll();
            }
            catch (Exception ex)
            {
                this.logHelper.Log(ex, false);
                return false;
            }
        }
        #endregion
    }
}
