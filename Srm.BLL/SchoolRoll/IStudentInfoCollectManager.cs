/*
 * Student info collection contract: add one or many, edit, and fetch by student id, by student
 * code or by a list of ids.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    public interface IStudentInfoCollectManager
    {
        StudentInfo AddStudentInfo(StudentInfo studentInfo);

        /// <summary>
        /// The batch add returns one Boolean and hands back a list of error strings through the out
        /// parameter.
        /// </summary>
        Boolean AddStudentInfos(List<StudentInfo> studentInfos, out List<String> errorList);

        bool EditStudentInfo(StudentInfo studentInfo);

        StudentInfo GetStudentInfo(String studentId);

        StudentInfo GetStudentInfoByStudentCode(String studentCode);

        List<StudentInfo> GetStudentInfosByStudentIdList(List<String> studentIdList);
    }
}
