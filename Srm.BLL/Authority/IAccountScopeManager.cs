using Srm.BLL.Authority.Validation;
using Srm.Model.DTO.Authority;

namespace Srm.BLL.Authority
{
    /// <summary>
    /// 账户范围管理业务逻辑接口
    /// </summary>
    public interface IAccountScopeManager
    {
        /// <summary>
        /// 增加账户范围
        /// </summary>
        /// <param name="accountScope"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 8, Name = "账户管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 11, Name = "账户管理完全权限")]
        AccountScopeInfo AddAccountScope(AccountScopeInfo accountScope);
        /// <summary>
        /// 修改账户范围
        /// </summary>
        /// <param name="accountScope"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 8, Name = "账户管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 11, Name = "账户管理完全权限")]
        bool EditAccountScope(AccountScopeInfo accountScope);
        /// <summary>
        /// 删除账户范围
        /// </summary>
        /// <param name="accountScope"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 8, Name = "账户管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 11, Name = "账户管理完全权限")]
        bool RemoveAccountScope(AccountScopeInfo accountScope);
        /// <summary>
        /// 得到账户范围
        /// </summary>
        /// <param name="scopeId"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 8, Name = "账户管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 11, Name = "账户管理完全权限")]
        AccountScopeInfo GetAccountScope(int scopeId);
    }
}
