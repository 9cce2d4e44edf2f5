/*
 * Manages grades through the grade DAO, logging exceptions and returning null or false. Adding a
 * grade first builds its GradeCode from the school, the schooling-length code of the grade's city
 * org, and the entrance year. Removing a grade only sets its status to CLOSED through
 * SetGradeStatus, so the row stays.
 */
using System;

using Gxi.Log;
using Gxi.Orm.EntityBroker;

using Srm.Model.DataCode;
using Srm.Model.DTO.Org;

using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Org;

namespace Srm.BLL.Org
{
    public class GradeManager:IGradeManager
    {
        #region 属性变量
        private LogHelper logHelper = new LogHelper(typeof(GradeManager));
        IGradeDao gradeDao = DaoFactory.GetGradeDao();   
        #endregion

        #region 方法

        #region IGradeManager

        GradeInfo IGradeManager.AddGrade(GradeInfo grade)
        {
            try
            {
                // GetGradeCode throws on bad input, and this catch turns that into a null result,
                // so no grade is added.
                grade.GradeCode = GetGradeCode(grade.SchoolId, 
                    grade.CityOrg.SchoolingGrade.SchoolingLength.SchoolingLengthCode, grade.EntranceYear);
                return gradeDao.AddGrade(grade);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }

        bool IGradeManager.EditGrade(GradeInfo grade)
        {
            try
            {
                return gradeDao.EditGrade(grade);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return false;
            }
        }

        bool IGradeManager.RemoveGrade(GradeInfo grade)
        {
            try
            {
                return SetGradeStatus(grade.GradeId, GradeInfo.GradeStatus.CLOSED);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return false;
            }
        }

        GradeInfo IGradeManager.GetGrade(int gradeId)
        {
            try
            {
                return gradeDao.GetGrade(gradeId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }

        GradeInfo IGradeManager.GetGradeByCityOrgId(int cityOrgId)
        {
            try
            {
                return gradeDao.GetGradeByCityOrgId(cityOrgId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return null;
            }
        }

        #endregion

        #region others

        /// <summary>
        /// Public helper outside the interface that RemoveGrade relies on. Because it has its own
        /// catch, RemoveGrade's catch is only reached by exceptions raised before the call, such as
        /// a null grade.
        /// </summary>
        public bool SetGradeStatus(int gradeId, byte status)
        {
            try
            {
                return gradeDao.SetGradeStatus(gradeId, status);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 根据学校编号，制式编号，入学年份获取年级编号
        /// 暂时使用 XXXXXXXX(学校编号) Y(制式编号) XX(入学年份后两位) 00（固定） 作为年级编号
        /// </summary>
        /// <param name="year">入学年份</param>
        private string GetGradeCode(int schoolId, byte schoolingLeagthCode, string year)
        {
            string gradeCode = "";
            ISchoolManager schoolManager = new SchoolManager();
            Model.DTO.Org.SchoolInfo school = new Srm.Model.DTO.Org.SchoolInfo();
            school = schoolManager.GetSchool(schoolId);

            // All three must hold: the school exists, the year has exactly four characters, and
            // the schooling-length code is a single digit from 0 to 9.
            if (school != null && year.Length == 4 && schoolingLeagthCode.ToString().Length == 1)
            {
                // Takes eight characters starting at index 4, so the school code needs at least 12
                // characters. Example: school code "440112345678", length code 3 and year "2009"
                // give "12345678" + "3" + "09" + "00" = "1234567830900".
                gradeCode = school.SchoolCode.Substring(4, 8);
                gradeCode = gradeCode + schoolingLeagthCode; //教育制式
                gradeCode += year.Substring(2, 2); //入学年份后两位
                gradeCode += "00"; //固定2位00
            }
            else
            {
                throw new ArgumentException("The school is not found, or the entrance year has not four characters.");
            }
            return gradeCode;
        }

        #endregion
    }
}
