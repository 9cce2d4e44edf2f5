/*
 * Client side of the student-number service: each of the four public methods builds a new WSE
 * proxy, forwards its arguments unchanged and returns whatever the service returns. No exceptions
 * are caught here, so service and configuration errors reach the caller.
 */
using System;
using System.Configuration;
using Microsoft.Web.Services3.Security.Tokens;
using Srm.Proxy.Authentication;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// StudentCodeHelperClient 生成学生号服务客户端,通过调用WSE客户端代理实现,
    /// 实现IStudentCodeHelper接口
    /// </summary>
    class StudentCodeHelperClient : IStudentCodeHelper
    {
       
        /// <summary>
        /// 获取学生登记号
        /// </summary>
        /// <param name="gradeId">年级ID</param>
        /// <param name="sexTypeCode">性别</param>
        /// <returns></returns>
        public string GetStudentCode(int gradeId, string sexTypeCode)
        {
            return GetStudentCodeServiceProxy().GetStudentCode(gradeId, sexTypeCode);
        }

        /// <summary>
        /// 获取学生学号(2010年后学号规则)
        /// </summary>
        /// <param name="gradeId">年级ID</param>
        /// <returns></returns>
        public string GetInnerStudentCode(int gradeId)
        {
            return GetStudentCodeServiceProxy().GetInnerStudentCode(gradeId);
        }

        /// <summary>
        /// 清除内存中学生登记号缓存
        /// </summary>
        /// <param name="gradeId">年级ID</param>
        public void ClearStudentCodeCache(int gradeId)
        {
            GetStudentCodeServiceProxy().ClearStudentCodeCache(gradeId);
        }

        /// <summary>
        /// 清除内存中学生学号缓存
        /// </summary>
        /// <param name="gradeId">年级ID</param>
        public void ClearInnerStudentCodeCache(int gradeId)
        {
            GetStudentCodeServiceProxy().ClearInnerStudentCodeCache(gradeId);
        }

        /// <summary>
        /// 获取会带指定的用户名、密码及NONCE生成模式的生成学生号服务代理
        /// </summary>
        /// <returns>学生号服务代理</returns>
        private StudentCodeServiceWse GetStudentCodeServiceProxy()
        {
            // A new proxy is built on every call from the UserName and Password app settings, both
            // trimmed; a missing setting makes Trim throw. SendHashed puts a digest of the
            // password in the UsernameToken instead of the plain text, and the proxy applies the
            // policy named ClientPolicy from the WSE configuration.
            StudentCodeServiceWse proxy = new StudentCodeServiceWse();
            string userName = ConfigurationManager.AppSettings["UserName"].Trim();
            string password = ConfigurationManager.AppSettings["Password"].Trim();
            UsernameToken mytoken = new UsernameToken(userName, password, PasswordOption.SendHashed);
            proxy.SetClientCredential(mytoken);
            proxy.SetPolicy("ClientPolicy");
            return proxy;
        }
    }
}
