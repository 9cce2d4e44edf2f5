using System;
using System.Collections.Generic;

using Srm.Model.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// Student record lookups by id, code, class or grade, removal, and single-field edits.
    /// </summary>
    public interface IStudentHelper
    {
        Student GetEntityFromID(String stuID, String stuCode);

        List<Student> GetStudentsByClass(Int32 classID);

        List<Student> GetStudentsByGradeId(Int32 gradeId);

        Boolean RemoveStudent(String stuID);

        Boolean EditIsAreaStudent(String stuID, Boolean isAreaStudent);

        Boolean EditRecruitClassCode(String stuID, Byte RecruitClassCode);

        Boolean EditStudentSex(String stuID, String studentSex, String studentCode);

        Boolean EditStudentName(String stuID, String studentName);
    }
}
