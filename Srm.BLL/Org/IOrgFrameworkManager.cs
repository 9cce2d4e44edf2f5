/*
 * Organization framework contract in which add, edit and remove carry attributes for right 6,
 * module 3 and application kind 1, while GetOrgFramework carries none.
 */
using System;

using Srm.Model.DTO.Org;
using Srm.BLL.Authority.Validation;

namespace Srm.BLL.Org
{
    public interface IOrgFrameworkManager
    {
        /// <summary>
        /// The three write methods have identical attributes, so changing the right they require
        /// means editing each one.
        /// </summary>
        [Right(Id = 6, Name = "组织机构管理完全权限")]
        [ApplicationModule(Id = 3, Name = "组织机构管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        OrgFrameworkInfo AddOrgFramework(OrgFrameworkInfo orgFramework);

        [Right(Id = 6, Name = "组织机构管理完全权限")]
        [ApplicationModule(Id = 3, Name = "组织机构管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        Boolean EditOrgFramework(OrgFrameworkInfo orgFramework);

        [Right(Id = 6, Name = "组织机构管理完全权限")]
        [ApplicationModule(Id = 3, Name = "组织机构管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        Boolean RemoveOrgFramework(OrgFrameworkInfo orgFramework);

        OrgFrameworkInfo GetOrgFramework(Int32 frameworkId);
    }
}
