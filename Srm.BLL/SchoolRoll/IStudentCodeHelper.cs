/*
 * Produces a student code per grade and a separate inner code, with a cache clear for each of the
 * two.
 */
using System;

namespace Srm.BLL.SchoolRoll
{
    public interface IStudentCodeHelper
    {
        /// <summary>
        /// Only GetStudentCode takes a sex type code.
        /// </summary>
        String GetStudentCode(Int32 gradeId, String sexTypeCode);

        String GetInnerStudentCode(Int32 gradeId);

        void ClearStudentCodeCache(Int32 gradeId);

        void ClearInnerStudentCodeCache(Int32 gradeId);
    }
}
