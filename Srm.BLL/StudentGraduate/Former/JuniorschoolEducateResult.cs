/*
 * Sets graduation results for a junior school class. After the base creation step, it fetches the
 * students that the JuniorschoolEducateResultForFormer procedure lists for the class and the
 * current year. Their IDs are joined into one "-"-delimited string, and each graduate's ChangeType
 * (and sometimes the result code) is set from whether that student is listed. Roster creation
 * sends a class or grade ID to JuniorSchoolRosterForFormer and returns its DataSet.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.DaoHelper;
using System.Collections;
using System.Data;
using Srm.Model.SchoolRoll;
using Srm.Model.DTO.Statistic;
using Srm.BLL.DataInterface.Statistic;
using Srm.BLL.Statistic;

namespace Srm.BLL.StudentGraduate.Former
{
    /// <summary>
    /// 初中的毕业信息操作器
    /// </summary>
    public class JuniorschoolEducateResult:EducateResultBase
    {
        /// <summary>
        /// 创建学生学籍毕业表集合及关联学生信息
        /// </summary>
        /// <param name="stuGraduateList">学生毕业信息集合</param>
        /// <param name="ClassId">班级Id</param>
        protected override void CreateStudentGraduate(List<Srm.Model.SchoolRoll.StudentGraduate> stuGraduateList,int ClassId)
        {
            base.CreateStudentGraduate(stuGraduateList, ClassId);

        //用学生信息查询方法取出新的学籍，以及情况说明
            Hashtable hashtable = new Hashtable();
            hashtable.Add("ClassId", ClassId);
            // The year comes from the server clock, so a run in a different year queries a
            // different set.
            hashtable.Add("SCHOOLYEAR", DateTime.Now.Year);
            DataSet dsValiableStudents = DaoFactory.GetDataDao().GetDateByName("JuniorschoolEducateResultForFormer", hashtable);
            string ids = "";
            foreach (DataRow dr in dsValiableStudents.Tables[0].Rows)
            {
                // Only the first column of each row is used. Rows with IDs 3 and 12 give "-3-12",
                // and after the trailing dash below, "-3-12-". With no rows, ids ends as "-" and
                // no student matches.
                ids = ids + "-" + dr[0].ToString();
            }

            ids += "-";
            foreach (Srm.Model.SchoolRoll.StudentGraduate stuGraduate in stuGraduateList)
            {
                // Without a GraduateCode the result is DirectFail, and a listed student's result
                // code is also set to "2".
                if (stuGraduate.GraduateCode == null || stuGraduate.GraduateCode=="")
                {
                    //无法获得学籍
                    stuGraduate.ChangeType = (int)ChangeType.DirectFail;
                    // IndexOf searches for the ID between "-", so "1" does not match inside "-12-".
                    if (ids.IndexOf("-" + stuGraduate.StudentId + "-") > -1)
                    {
                        stuGraduate.EducationalResultCode = "2";
                    }
                }
                else
                {
                        // Code "1" unlisted or code "2" listed gives DirectSuccess. Code "2"
                        // unlisted gives ActiveFail. Code "1" listed gives ActiveSuccess. Any
                        // other code leaves ChangeType unchanged.
                        if ((stuGraduate.EducationalResultCode == "1" && ids.IndexOf("-" + stuGraduate.StudentId + "-") < 0)
                            || (stuGraduate.EducationalResultCode == "2" && ids.IndexOf("-" + stuGraduate.StudentId + "-") > -1))
                        {
                            stuGraduate.ChangeType = (int)ChangeType.DirectSuccess;
                        }
                        else if (stuGraduate.EducationalResultCode == "2" && ids.IndexOf("-" + stuGraduate.StudentId + "-") < 0)
                        {
                            stuGraduate.ChangeType = (int)ChangeType.ActiveFail;
                        }
                        else if (ids.IndexOf("-" + stuGraduate.StudentId + "-") > -1 && stuGraduate.EducationalResultCode == "1")
                        {
                            stuGraduate.ChangeType = (int)ChangeType.ActiveSuccess;
                        }
                    
                }

            }

        }

        /// <summary>
        /// 按ID和类型创建学生应届毕业生花名册
        /// </summary>
        /// <param name="id">对象Id</param>
        /// <param name="iType">类型（1.班级 ，2年级）</param>
        /// <param name="iEducationalResultCode">毕业类型</param>
        protected override DataSet CreateStudentGraduateRoster(int id, int iType ,int iEducationalResultCode )
        {
            // The base method runs but its returned DataSet is not used; the result comes from the
            // procedure below.
            base.CreateStudentGraduateRoster( id,  iType ,  iEducationalResultCode );
            Hashtable hashtable = new Hashtable();
            // iType 1 sends id as ClassId and 0 as GradeId; iType 2 does the reverse. For example,
            // id 7 with iType 2 gives ClassId 0 and GradeId 7. Any other iType sends both as 0.
            hashtable.Add("ClassId", iType ==1?id:0);
            hashtable.Add("GradeId", iType == 2 ? id : 0);
            hashtable.Add("EducationalResultCode", iEducationalResultCode);
            return DaoFactory.GetDataDao().GetDateByName("JuniorSchoolRosterForFormer", hashtable);
        }
    }
}
