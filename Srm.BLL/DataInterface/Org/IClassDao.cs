/*
 * Storage contract for classes with add, edit, remove, lookups by class id or city org id, and a
 * status setter.
 */
using System;

using Srm.Model.DTO.Org;

namespace Srm.BLL.DataInterface.Org
{
    public interface IClassDao
    {
        ClassInfo AddClass(ClassInfo _class);

        Boolean EditClass(ClassInfo _class);

        Boolean RemoveClass(ClassInfo _class);

        ClassInfo GetClass(Int32 classId);

        /// <summary>
        /// Returns a single ClassInfo for a city org id, not a list.
        /// </summary>
        ClassInfo GetClassByCityOrgId(Int32 cityOrgId);

        Boolean SetClassStatus(Int32 classId, Byte status);
        
    }
}
