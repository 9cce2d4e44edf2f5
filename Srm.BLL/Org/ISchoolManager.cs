/*
 * School management contract whose methods carry attributes naming the right, module and
 * application kinds tied to each call. The write calls, including adding or removing a schooling
 * length, list right 504 under module 7 and application kind 1. The read calls list rights 4 and 3
 * under module 2, with application kinds 1 through 4.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.Org;
using Srm.Model.DataCode;
using Srm.BLL.Authority.Validation;

namespace Srm.BLL.Org
{
    public interface ISchoolManager
    {
        /// <summary>
        /// These write calls use right 504 and module 7, not the right 4 and module 2 that
        /// IClassManager and IGradeManager use for their writes.
        /// </summary>
        [Right(Id = 504, Name = "学籍_管理学校")]
        [ApplicationModule(Id = 7, Name = "基础数据管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        SchoolInfo AddSchool(SchoolInfo school);

        [Right(Id = 504, Name = "学籍_管理学校")]
        [ApplicationModule(Id = 7, Name = "基础数据管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        Boolean EditSchool(SchoolInfo school);

        [Right(Id = 504, Name = "学籍_管理学校")]
        [ApplicationModule(Id = 7, Name = "基础数据管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        Boolean RemoveSchool(SchoolInfo school);

        /// <summary>
        /// GetSchool and FindSchools list four application kinds, while the class and grade read
        /// calls list only kinds 1 and 2.
        /// </summary>
        [Right(Id = 4, Name = "学校组织管理完全权限")]
        [Right(Id = 3, Name = "学校组织管理查看权限")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [ApplicationKind(Id = 2, Name = "小考")]
        [ApplicationKind(Id = 3, Name = "中考")]
        [ApplicationKind(Id = 4, Name = "会考")]
        [ApplicationModule(Id = 2, Name = "学校组织管理")]
        SchoolInfo GetSchool(Int32 orgId);

        [Right(Id = 4, Name = "学校组织管理完全权限")]
        [Right(Id = 3, Name = "学校组织管理查看权限")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        [ApplicationKind(Id = 2, Name = "小考")]
        [ApplicationKind(Id = 3, Name = "中考")]
        [ApplicationKind(Id = 4, Name = "会考")]
        [ApplicationModule(Id = 2, Name = "学校组织管理")]
        List<SchoolInfo> FindSchools(SchoolCriteria schoolCriteria);

        /// <summary>
        /// Schooling length changes use the same attributes as AddSchool, with no separate right of
        /// their own.
        /// </summary>
        [Right(Id = 504, Name = "学籍_管理学校")]
        [ApplicationModule(Id = 7, Name = "基础数据管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        Boolean AddSchoolingLength(Int32 schoolId, SchoolingLength schoolingLength);

        [Right(Id = 504, Name = "学籍_管理学校")]
        [ApplicationModule(Id = 7, Name = "基础数据管理")]
        [ApplicationKind(Id = 1, Name = "学籍")]
        Boolean RemoveSchoolingLength(Int32 schoolId, SchoolingLength schoolingLength);
    }
}
