/*
 * Reads application modules through one DAO: a single module by id, all modules, or those
 * belonging to one application. Each lookup logs any exception and returns null instead, so a null
 * result may mean the lookup failed.
 */
using System;
using System.Collections.Generic;

using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Authority;
using Srm.Model.DTO.Authority;
using Gxi.Log;
namespace Srm.BLL.Authority
{
     public class ApplicationModuleManger: IApplicationModuleManger
    {
         private LogHelper logHelper = new LogHelper(typeof(ApplicationModuleManger));
         /// <summary>
         /// Obtained once per manager instance when it is created, and shared by the three lookups.
         /// </summary>
         private IApplicationModuleDao appModuleDao =
             DaoFactory.GetApplicationModuleDao();
        

         #region IApplicationModuleManger 成员

         ApplicationModuleInfo IApplicationModuleManger.GetApplicationModule(int _moduleId)
         {
             try
             {
                 return this.appModuleDao.GetEntity(_moduleId);
             }
             catch (Exception ex)
             {
                 this.logHelper.Log(ex, false);
                 return null;
             }
         }

         List<ApplicationModuleInfo> IApplicationModuleManger.GetAllApplicationModules()
         {
             try
             {
                 return this.appModuleDao.GetAllEntities();
             }
             catch (Exception ex)
             {
                 this.logHelper.Log(ex, false);
                 return null;
             }
         }

         /// <summary>
         /// Filtering by application is done by the DAO; this method only forwards the id and
         /// catches errors.
         /// </summary>
         List<ApplicationModuleInfo> IApplicationModuleManger.GetApplicationModulesByApplicationId(int applicationId)
         {
             try
             {
                 return this.appModuleDao.GetApplicationModulesByApplicationId(applicationId);
             }
             catch (Exception ex)
             {
                 this.logHelper.Log(ex, false);
                 return null;
             }
         }

         #endregion
     }
}
