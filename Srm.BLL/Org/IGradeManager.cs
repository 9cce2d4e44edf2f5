/*
 * Grade management contract whose methods carry Right, ApplicationModule and ApplicationKind
 * attributes, naming the right, module and application kind each call is tied to.
 */
using System;

using Srm.Model.DTO.Org;
using Srm.BLL.Authority.Validation;

namespace Srm.BLL.Org
{
    public interface IGradeManager
    {
        /// <summary>
        /// Add, edit and remove each list right 4 under module 2 and application kind 1, matching
        /// the class manager's write calls.
        /// </summary>
        [Right(Id = 4, Name = "学校组织管理完全权限")]
        [ApplicationModule(Id = 2, Name = "学校组织管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        GradeInfo AddGrade(GradeInfo grade);

        [Right(Id = 4, Name = "学校组织管理完全权限")]
        [ApplicationModule(Id = 2, Name = "学校组织管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        Boolean EditGrade(GradeInfo grade);

        [Right(Id = 4, Name = "学校组织管理完全权限")]
        [ApplicationModule(Id = 2, Name = "学校组织管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        Boolean RemoveGrade(GradeInfo grade);

        /// <summary>
        /// Reads list both right 4 and right 3 and both application kinds 1 and 2, while the write
        /// calls above list only right 4 and kind 1.
        /// </summary>
        [Right(Id = 4, Name = "学校组织管理完全权限")]
        [Right(Id = 3, Name = "学校组织管理查看权限")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [ApplicationKind(Id = 2, Name = "小考")]
        [ApplicationModule(Id = 2, Name = "学校组织管理")]
        GradeInfo GetGrade(Int32 gradeId);

        /// <summary>
        /// Carries the same attribute set as GetGrade.
        /// </summary>
        [Right(Id = 4, Name = "学校组织管理完全权限")]
        [Right(Id = 3, Name = "学校组织管理查看权限")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [ApplicationKind(Id = 2, Name = "小考")]
        [ApplicationModule(Id = 2, Name = "学校组织管理")]        
        GradeInfo GetGradeByCityOrgId(Int32 cityOrgId);
    }
}
