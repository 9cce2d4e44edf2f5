using Srm.BLL.Authority.Validation;
using Srm.Model.DTO.Authority;
using System.Collections.Generic;

namespace Srm.BLL.Authority
{
    /// <summary>
    /// 账户管理业务逻辑接口
    /// </summary>
    public interface IAccountManager
    {
        /// <summary>
        /// 增加新账户
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 8, Name = "账户管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 11, Name = "账户管理完全权限")]
        AccountInfo AddAccount(AccountInfo account);
        /// <summary>
        /// 修改账户信息
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 8, Name = "账户管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 11, Name = "账户管理完全权限")]
        bool EditAccount(AccountInfo account);
        /// <summary>
        /// 删除账户信息
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 8, Name = "账户管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 11, Name = "账户管理完全权限")]
        bool RemoveAccount(AccountInfo account);
        /// <summary>
        /// 根据账户id获取账户
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 8, Name = "账户管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 11, Name = "账户管理完全权限")]
        AccountInfo GetAccount(int accountId);
        /// <summary>
        /// 账户登陆
        /// </summary>
        /// <param name="frameworkId"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        AccountInfo Login(int frameworkId, string userName, string password, out string token);
        /// <summary>
        /// 账户登出
        /// </summary>
        /// <param name="accountIdentify"></param>
        void Logout(string accountIdentify);
        /// <summary>
        /// 查找账户
        /// </summary>
        /// <param name="accountCriteria"></param>
        /// <returns></returns>
        [ApplicationModule(Id = 8, Name = "账户管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [Right(Id = 11, Name = "账户管理完全权限")]
        List<AccountInfo> FindAccouts(AccountCriteria accountCriteria);
    }
}
