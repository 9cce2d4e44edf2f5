/*
 * Works out graduation results for senior-school classes after the shared EducateResultBase steps.
 * CreateStudentGraduate loads the student ids that the SeniorSchoolEducateResult query lists for
 * the class. It sets each graduate's change type from three things: whether a graduate code
 * exists, the educational result code, and whether the student is listed.
 * CreateStudentGraduateRoster returns the SeniorSchoolRoster query for one class or one grade.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;

using Gxi.Log;

using Srm.BLL.DataInterface.SchoolRoll;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.SchoolRoll;

namespace Srm.BLL.StudentGraduate.Former
{
    public class SeniorSchoolEducateResult : EducateResultBase
    {
        protected override void CreateStudentGraduate(List<Srm.Model.SchoolRoll.StudentGraduate> stuGraduateList, int ClassId)
        {
            base.CreateStudentGraduate(stuGraduateList, ClassId);

            Hashtable hsParam = new Hashtable();
            hsParam.Add("ClassId", ClassId);
            DataSet ds = DaoFactory.GetDataDao().GetDateByName("SeniorSchoolEducateResult", hsParam);
            string changeStudentStr = "";

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                changeStudentStr += '-' + dr[0].ToString();
            }

            // The closing dash puts every listed id between two dashes, so rows 12 and 305 give
            // -12-305-. With no rows the string is a single dash and no id matches.
            changeStudentStr += '-';
            foreach (Srm.Model.SchoolRoll.StudentGraduate studentGraduate in stuGraduateList)
            {
                // A graduate without a graduate code is DirectFail, and a listed one also gets
                // result code 2.
                if (studentGraduate.GraduateCode == null || studentGraduate.GraduateCode == "")
                {
                    studentGraduate.ChangeType = (int)ChangeType.DirectFail;

                    // The search is for the id between dashes, so an id inside a longer one does
                    // not match.
                    if (changeStudentStr.IndexOf("-" + studentGraduate.StudentId + "-") > -1)
                    {
                        studentGraduate.EducationalResultCode = "2";
                    }
                }
                else if ((studentGraduate.EducationalResultCode == "1" && changeStudentStr.IndexOf("-" + studentGraduate.StudentId + "-") < 0) ||
                    (studentGraduate.EducationalResultCode == "2" && changeStudentStr.IndexOf("-" + studentGraduate.StudentId + "-") > -1))
                {
                    // This is the case where the result already agrees with the list. Code 2 but
                    // not listed becomes ActiveFail, code 1 but listed becomes ActiveSuccess, and
                    // any other result code leaves ChangeType unchanged.
                    studentGraduate.ChangeType = (int)ChangeType.DirectSuccess;
                }
                else if (changeStudentStr.IndexOf("-" + studentGraduate.StudentId + "-") < 0 && studentGraduate.EducationalResultCode == "2")
                {
                    studentGraduate.ChangeType = (int)ChangeType.ActiveFail;    //改不及格
                }
                else if (changeStudentStr.IndexOf("-" + studentGraduate.StudentId + "-") > -1 && studentGraduate.EducationalResultCode == "1")
                {
                    studentGraduate.ChangeType = (int)ChangeType.ActiveSuccess;  //改及格
                }
            }
        }

        protected override DataSet CreateStudentGraduateRoster(int id, int iType,int iEducationalResultCode)
        {
            // The base roster result is discarded; only the query below is returned.
            base.CreateStudentGraduateRoster(id, iType, iEducationalResultCode);
            Hashtable hsParam = new Hashtable();
            // iType 1 sends id as ClassId and iType 2 sends it as GradeId, with 0 for the other;
            // any other iType sends 0 for both.
            hsParam.Add("ClassId", iType == 1 ? id : 0);
            hsParam.Add("GradeId", iType == 2 ? id : 0);
            hsParam.Add("EducationalResultCode", iEducationalResultCode);
            return DaoFactory.GetDataDao().GetDateByName("SeniorSchoolRoster", hsParam);
        }
    }
}
