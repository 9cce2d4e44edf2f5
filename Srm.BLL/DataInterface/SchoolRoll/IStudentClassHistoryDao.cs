/*
 * Storage for student class history entries with int keys, plus a list of all entries for one
 * student id.
 */
using System.Collections.Generic;

using Srm.Model.DTO.SchoolRoll;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.SchoolRoll
{
    public interface IStudentClassHistoryDao : IGenericDao<StudentClassHistory, int>
    {
        List<StudentClassHistory> GetStudentClassHistoriesByStudentId(string studentId);
    }
}
