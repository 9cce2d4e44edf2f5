// Stand-in for the remote student-code web service and its WSE client proxy (Srm.Proxy.Authentication),
// a server that can't be had here. Compiled into Srm.BLL (see Srm.BLL.csproj): each call first checks
// the client's username token as the service's server side does (ConfigureUsernameAndPasswordTokenManager),
// then serves it with the product's own StudentCodeHelper.
using Microsoft.Web.Services3;
using Srm.BLL.Authority.Security;
using Srm.BLL.SchoolRoll;

namespace Srm.Proxy.Authentication
{
    public class StudentCodeServiceWse : WebServicesClientProtocol
    {
        private static readonly StudentCodeHelper _service = new StudentCodeHelper();

        private StudentCodeHelper Service()
        {
            new ConfigureUsernameAndPasswordTokenManager().VerifyToken(ClientCredential);
            return _service;
        }

        public string GetStudentCode(int gradeId, string sexTypeCode)
        {
            return Service().GetStudentCode(gradeId, sexTypeCode);
        }

        public string GetInnerStudentCode(int gradeId)
        {
            return Service().GetInnerStudentCode(gradeId);
        }

        public void ClearStudentCodeCache(int gradeId)
        {
            Service().ClearStudentCodeCache(gradeId);
        }

        public void ClearInnerStudentCodeCache(int gradeId)
        {
            Service().ClearInnerStudentCodeCache(gradeId);
        }
    }
}
