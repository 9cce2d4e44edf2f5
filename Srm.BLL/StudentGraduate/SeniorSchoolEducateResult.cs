/*
 * Fills in the senior school parts of graduation records. After the base build, the hook queries
 * the SeniorSchoolEducateResult data set for the class and marks each record by whether its
 * student appears there: records without a GraduateCode may get result code "2", and stored ones
 * get a ChangeType comparing their saved result code with the query. Roster printing queries
 * SeniorSchoolRoster by class or by grade.
 */
using System;
using System.Collections.Generic;

using Srm.Model.SchoolRoll;

using Srm.BLL.DataInterface.StudentGraduate;
using Srm.BLL.DataInterface.DaoHelper;

using System.Data;
using System.Collections;
using Srm.BLL.SchoolRoll;
using Srm.BLL.DataInterface.Org;

using Gxi.Log;
using Srm.BLL;

namespace Srm.BLL.StudentGraduate
{
    public class SeniorSchoolEducateResult : EducateResultBase
    {
        readonly LogHelper logHelper = new LogHelper(typeof(SeniorSchoolEducateResult));

        protected override void CreateStudentGraduate(List<Model.SchoolRoll.StudentGraduate> stuGraduateList, int ClassId)
        {
            base.CreateStudentGraduate(stuGraduateList,ClassId);
            Hashtable ht = new Hashtable();
            ht.Add("ClassId", ClassId);
            DataSet dataSet = DaoFactory.GetDataDao().GetDateByName("SeniorSchoolEducateResult", ht);

            string stuStr = "";
            // The first column of each row is taken as a student ID, building "-a-b-c" before the
            // closing dash.
            foreach (DataRow drow in dataSet.Tables[0].Rows)
            {
                stuStr = stuStr + "-" + drow[0];
            }
            // The trailing "-" closes the list, and IndexOf looks for "-id-", so an ID cannot
            // match part of another ID.
            stuStr = stuStr + "-";

            foreach (Model.SchoolRoll.StudentGraduate stuGraduate in stuGraduateList)
            {
                // Records without a GraduateCode get ChangeType 0; a listed student's result code
                // becomes "2", and an unlisted one keeps its code, such as the "1" from the base
                // build.
                if (stuGraduate.GraduateCode == null || stuGraduate.GraduateCode == "")
                {
                    stuGraduate.ChangeType = 0;
                    if (stuStr.IndexOf("-" + stuGraduate.StudentId + "-") > -1)
                    {
                        stuGraduate.EducationalResultCode = "2";
                    }
                }
                else
                {
                    // With a GraduateCode: code "1" and unlisted, or code "2" and listed, gives 1;
                    // code "2" and unlisted gives 2; code "1" and listed gives 3; any other code
                    // leaves ChangeType unchanged.
                    if ((stuGraduate.EducationalResultCode == "1" && stuStr.IndexOf("-" + stuGraduate.StudentId + "-") < 0) || (stuGraduate.EducationalResultCode == "2" && stuStr.IndexOf("-" + stuGraduate.StudentId + "-") > -1))
                    {
                        stuGraduate.ChangeType = 1;
                    }
                    else if (stuStr.IndexOf("-" + stuGraduate.StudentId + "-") < 0 && stuGraduate.EducationalResultCode == "2")
                    {
                        stuGraduate.ChangeType = 2;
                    }
                    else if (stuStr.IndexOf("-" + stuGraduate.StudentId + "-") > -1 && stuGraduate.EducationalResultCode == "1")
                    {
                        stuGraduate.ChangeType = 3;

                    }
                    logHelper.Log(MsgLevel.DEBUG, "高中毕业登记GraduateCode不为空：GraduateCode为" + stuGraduate.GraduateCode + "学生ID为：" + stuGraduate.StudentId);
                }
            }
        }
      

        protected override DataSet CreateStudentGraduateRoster(int id, int iType, int iEducationalResultCode)
        {
            // The base method returns null and its result is not used.
            base.CreateStudentGraduateRoster(id, iType, iEducationalResultCode);
            Hashtable ht = new Hashtable();
            // iType 1 filters by class and 2 by grade, the other key being sent as 0; any other
            // iType sends 0 for both.
            ht.Add("ClassId", iType == 1 ? id: 0);
            ht.Add("GradeId", iType == 2 ? id : 0);
            ht.Add("EducationalResultCode", iEducationalResultCode);

            return DaoFactory.GetDataDao().GetDateByName("SeniorSchoolRoster", ht);
        }
    }
}
