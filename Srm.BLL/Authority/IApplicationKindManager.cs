using Srm.BLL.Authority.Validation;
using Srm.Model.DTO.Authority;
using System.Collections.Generic;

namespace Srm.BLL.Authority
{
    /// <summary>
    /// 应用类型管理业务逻辑接口
    /// </summary>
    public interface IApplicationKindManager
    {
        /// <summary>
        /// 得到应用类型信息
        /// </summary>
        /// <param name="appId"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 9, Name = "角色管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        ApplicationKindInfo GetApplicationKind(int appId);
        /// <summary>
        /// 得到所有应用类型信息列表
        /// </summary>
        /// <returns></returns>
        [ApplicationModule(Id = 9, Name = "角色管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        List<ApplicationKindInfo> GetAllApplicationKinds();
    }
}
