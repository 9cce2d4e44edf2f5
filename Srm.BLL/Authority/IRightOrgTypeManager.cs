/*
 * Declares operations on right-to-org-type records: full listing, search by criteria, adding,
 * editing and removal.
 */
using System.Collections.Generic;
using Srm.Model.Authority;

namespace Srm.BLL.Authority
{
    public interface IRightOrgTypeManager
    {
        List<Model.DTO.Authority.RightOrgType> GetAllRightOrgType();
        List<Model.DTO.Authority.RightOrgType> FindRightOrgType(Model.DTO.Authority.RightOrgTypeCriteria criteria);

        /// <summary>
        /// Adding returns the resulting record, while editing and removal report only a bool.
        /// </summary>
        Model.DTO.Authority.RightOrgType AddRightOrgType(Model.DTO.Authority.RightOrgType rightOrgType);
        bool EditRightOrgType(Model.DTO.Authority.RightOrgType rightOrgType);
        bool RemoveRightOrgTypeByAppId(Model.DTO.Authority.RightOrgType rightOrgType);
        /// <summary>
        /// Clears every record in one call.
        /// </summary>
        bool RemoveAllRightOrgType();
    }
}
