/*
 * Storage contract for schools: add, edit, remove, fetch by org id and search, plus attaching or
 * detaching a schooling length on a school.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.Org;
using Srm.Model.DataCode;

namespace Srm.BLL.DataInterface.Org
{
    public interface ISchoolDao
    {
        SchoolInfo AddSchool(SchoolInfo school);

        Boolean EditSchool(SchoolInfo school);

        Boolean RemoveSchool(SchoolInfo school);

        SchoolInfo GetSchool(Int32 orgId);

        List<SchoolInfo> FindSchools(SchoolCriteria schoolCriteria);

        /// <summary>
        /// Works on a school id and one SchoolingLength value, apart from editing the whole
        /// SchoolInfo.
        /// </summary>
        Boolean AddSchoolingLength(Int32 schoolId, SchoolingLength schoolingLength);

        Boolean RemoveSchoolingLength(Int32 schoolId, SchoolingLength schoolingLength);
    }
}
