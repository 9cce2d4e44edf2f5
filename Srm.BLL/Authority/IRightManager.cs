/*
 * Declares the business contract for reading rights and for assigning one right to many accounts
 * in a single call.
 */
using System.Collections.Generic;
using Srm.Model.Authority;
using Srm.Model.Org;
using Srm.Model.SchoolRoll;
using Srm.BLL.Authority.Validation;

namespace Srm.BLL.Authority
{
    public interface IRightManager
    {

        /// <summary>
        /// These three lookups carry the same ApplicationKind (id 1) and ApplicationModule (id 9)
        /// attributes from the Validation namespace.
        /// </summary>
        [ApplicationKind(Id = 1, Name = "学籍")]
        [ApplicationModule(Id = 9, Name = "角色管理")]
        Model.DTO.Authority.RightInfo GetRight(int rightId);

        [ApplicationKind(Id = 1, Name = "学籍")]
        [ApplicationModule(Id = 9, Name = "角色管理")]
        List<Model.DTO.Authority.RightInfo> GetAllRights();

        [ApplicationKind(Id = 1, Name = "学籍")]
        [ApplicationModule(Id = 9, Name = "角色管理")]
        List<Model.DTO.Authority.RightInfo> GetRightsByModuleId(int _moduleId);

        /// <summary>
        /// Unlike the lookups above, this one is keyed by account id.
        /// </summary>
        List<Model.DTO.Authority.RightInfo> GetOrgTypeRightByAccountId(int AccountId);


        /// <summary>
        /// Takes a whole account list and one right, and returns a single bool.
        /// </summary>
        bool EditAccountRights(List<Model.DTO.Authority.AccountInfo> AccountInfoList, Model.DTO.Authority.RightInfo right, int type);

    }

}
