/*
 * Student class history contract: log a student's class by class id, then read entries back by
 * history id or by student id.
 */
using System;
using System.Collections.Generic;

using Srm.Model.SchoolRoll;
using Srm.Model.DTO.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// 学生班级记录管理器
    /// </summary>
    public interface IStudentClassHistoryManager
    {
        /// <summary>
        /// Takes the full Student object, while the read by student takes only a string id.
        /// </summary>
        bool LogClassHistroy(Student student, Int32 classId);

        StudentClassHistory GetStudentClassHistory(Int32 historyId);

        List<StudentClassHistory> GetStudentClassHistoriesByStudentId(String studentId);
    }
}
