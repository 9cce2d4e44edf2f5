using Srm.BLL.Authority.Validation;
using Srm.Model.DTO.Authority;
using System.Collections.Generic;

namespace Srm.BLL.Authority
{
    /// <summary>
    /// 角色管理业务逻辑接口
    /// </summary>
    public interface IApplicationRoleManager
    {
        /// <summary>
        /// 增加角色
        /// </summary>
        /// <param name="applicationRole"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 9, Name = "角色管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 12, Name = "角色管理完全权限")]
        ApplicationRoleInfo AddApplicationRole(ApplicationRoleInfo applicationRole);
        /// <summary>
        /// 修改角色
        /// </summary>
        /// <param name="applicationRole"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 9, Name = "角色管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 12, Name = "角色管理完全权限")]
        bool EditApplicationRole(ApplicationRoleInfo applicationRole);
        /// <summary>
        /// 删除角色
        /// </summary>
        /// <param name="applicationRole"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 9, Name = "角色管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 12, Name = "角色管理完全权限")]
        bool RemoveApplicationRole(ApplicationRoleInfo applicationRole);
        /// <summary>
        /// 获取角色信息
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 9, Name = "角色管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        ApplicationRoleInfo GetApplicationRole(int roleId);
        /// <summary>
        /// 获取所有角色信息列表
        /// </summary>
        /// <returns></returns>
        [ApplicationModule(Id = 9, Name = "角色管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        List<ApplicationRoleInfo> GetAllApplicationRoles();
    }
}
