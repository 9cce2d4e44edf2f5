using Srm.BLL.Authority.Validation;
using Srm.Model.DTO.Authority;
using System.Collections.Generic;

namespace Srm.BLL.Authority
{
    /// <summary>
    /// 应用模块管理业务逻辑接口
    /// </summary>
    public interface IApplicationModuleManger
    {
        /// <summary>
        /// 得到应用模块信息
        /// </summary>
        /// <param name="_moduleId"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 9, Name = "角色管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        ApplicationModuleInfo GetApplicationModule(int _moduleId);
        /// <summary>
        /// 得到所有应用模块信息列表
        /// </summary>
        /// <returns></returns>
        [ApplicationModule(Id = 9, Name = "角色管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        List<ApplicationModuleInfo> GetAllApplicationModules();
        /// <summary>
        /// 得到应用类型下对应的模块信息
        /// </summary>
        /// <param name="applicationId"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 9, Name = "角色管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        List<ApplicationModuleInfo> GetApplicationModulesByApplicationId(int applicationId);
    }
}
