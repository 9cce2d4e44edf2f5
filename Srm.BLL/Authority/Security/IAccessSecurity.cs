/*
 * Declares password lookup, either by account identifier or by framework id and user name.
 */
namespace Srm.BLL.Authority.Security
{
    public interface IAccessSecurity
    {
        string GetPasswordByAccountIdentify(string accountIdentify);
        string GetPasswordByUserName(int frameworkId, string userName);

    }
}
