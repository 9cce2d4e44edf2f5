/*
 * Reads an account from the user list cache by its identity string, making a new cache accessor
 * factory and accessor on every call.
 */
using Srm.BLL.Authority.Validation.Cache;
using Srm.Model.DTO.Authority;

namespace Srm.BLL.Authority.Validation
{
    public class AccountCache
    {

        public static AccountInfo GetAccount(string accountIdentify)
        {
            UserListCacheAccessorFactory userListCacheAccessorFactory = new UserListCacheAccessorFactory();
            var _userListCacheAccessor = userListCacheAccessorFactory.CreateInstance();
            // The entry must exist, since its AccountInfo is read without a null check.
            return _userListCacheAccessor.Read(accountIdentify).AccountInfo;
        }
    }
}
