/*
 * Thin business layer over the application-kind DAO. Each lookup goes straight to the DAO that
 * DaoFactory supplies when the manager is created. Any exception is logged without being rethrown
 * and comes back as a null result.
 */
using System;
using System.Collections.Generic;

using Gxi.Log;


using Srm.Model.DTO.Authority;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Authority;

namespace Srm.BLL.Authority
{
    public class ApplicationKindManager : IApplicationKindManager
    {
        LogHelper logHelper = new LogHelper(typeof(ApplicationKindManager));
        IApplicationKindDao appKindDao = DaoFactory.GetApplicationKindDao();

        #region IApplicationKindManager Members

        public ApplicationKindInfo GetApplicationKind(int appId)
        {
            try
            {
                return appKindDao.GetApplicationKind(appId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex,false);
                return null;
            }
        }

        public List<ApplicationKindInfo> GetAllApplicationKinds()
        {
            try
            {
                return appKindDao.GetAllApplicationKinds();
            }
            catch (Exception ex)
            {
                logHelper.Log(ex,false);
                // On failure this returns a null list, not an empty one, so callers must check for
                // null before iterating.
                return null;
            }
        }

        #endregion
    }
}
