/*
 * Junior-school version of graduation registration. After the base class builds the graduate list
 * for a class, each entry is compared with the student ids that the JuniorschoolEducateResult
 * query returns for the current year. From that comparison it sets ChangeType and, for new
 * entries, the education result code. The roster override picks a class or a grade as the query
 * key.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.SchoolRoll;
using Gxi.Orm.EntityBroker;
using Gxi.Log;
using System.Data;
using System.Collections;

namespace Srm.BLL.StudentGraduate
{
    /// <summary>
    /// 初中的毕业登记
    /// </summary>    
    public class JuniorschoolEducateResult : EducateResultBase
    {
        protected override void CreateStudentGraduate(List<Srm.Model.SchoolRoll.StudentGraduate> stuGraduateList, int ClassId)
        {
            base.CreateStudentGraduate(stuGraduateList, ClassId);
            //获取转出的说明
            Hashtable htClassId = new Hashtable();
            htClassId.Add("ClassId", ClassId);
            htClassId.Add("SCHOOLYEAR", DateTime.Now.Year);
            DataSet dsStudentChange = DaoFactory.GetDataDao().GetDateByName("JuniorschoolEducateResult", htClassId);
            string studentChangeStr = "";
            foreach (DataRow dr in dsStudentChange.Tables[0].Rows)
            {

                studentChangeStr = studentChangeStr + "-" + dr[0].ToString();
            }
            // The ids are joined as "-a-b-", so each id sits between dashes, and the IndexOf calls
            // search for the id with its dashes.
            studentChangeStr = studentChangeStr + "-";
            //更改学生的状态值
            foreach (Srm.Model.SchoolRoll.StudentGraduate studentGradute in stuGraduateList)
            {
                // An entry without a graduate code is new: its ChangeType is 0, and if its student
                // id is listed, its result code becomes 2.
                if (studentGradute.GraduateCode == null || studentGradute.GraduateCode == "")
                {
                    studentGradute.ChangeType = 0;
                    if (studentChangeStr.IndexOf("-" + studentGradute.StudentId + "-") > -1)
                    {
                        studentGradute.EducationalResultCode = "2";
                    }
                }
                else
                {
                    // For existing entries the listing and the result code are compared: code 1
                    // and not listed, or code 2 and listed, gives 1; code 2 but not listed gives
                    // 2; code 1 but listed gives 3. Any other code leaves ChangeType unchanged.
                    if ((studentGradute.EducationalResultCode == "1" && studentChangeStr.IndexOf("-" + studentGradute.StudentId + "-") < 0) || studentGradute.EducationalResultCode == "2" && studentChangeStr.IndexOf("-" + studentGradute.StudentId + "-") > -1)
                    {
                        studentGradute.ChangeType = 1;
                    }
                    else
                    {
                        if (studentChangeStr.IndexOf("-" + studentGradute.StudentId + "-") < 0 && studentGradute.EducationalResultCode == "2")
                        {
                            studentGradute.ChangeType = 2;
                        }
                        else
                        {
                            if (studentChangeStr.IndexOf("-" + studentGradute.StudentId + "-") > -1 && studentGradute.EducationalResultCode == "1")
                            {
                                studentGradute.ChangeType = 3;
                            }
                        }
                    }
                }
            }

        }
        protected override DataSet CreateStudentGraduateRoster(int id, int iType, int iEducationalResultCode)
        {
            base.CreateStudentGraduateRoster(id, iType, iEducationalResultCode);
            Hashtable ht = new Hashtable();
            // An iType of 1 uses id as the class id and 2 uses it as the grade id; the unused key
            // is sent as 0, and any other iType sends 0 for both.
            ht.Add("ClassId", iType == 1 ? id : 0);
            ht.Add("GradeId", iType == 2 ? id : 0);
            ht.Add("EducationalResultCode", iEducationalResultCode);
            return DaoFactory.GetDataDao().GetDateByName("JuniorSchoolRoster", ht);
        }
    }
}
