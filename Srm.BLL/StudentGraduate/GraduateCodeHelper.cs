/*
 * Issues graduation certificate numbers, each a prefix plus a four-digit serial, worked out from
 * the highest number already stored for the same school, year, schooling length and education
 * result. The lookup and the building of the next number happen under one static lock. A static
 * per-grade dictionary shares that lock, and ClearGraduateCodeCache removes a grade's entry from
 * it.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.DataCode;
using Srm.BLL.DataInterface.Org;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.DataCode;
using Srm.Model.DTO.Org;
using System.Data;
using System.Collections;
using Srm.BLL.DataCode;

namespace Srm.BLL.StudentGraduate
{
    /// <summary>
    /// 毕业证书编号生成辅助类
    /// </summary>
    public class GraduateCodeHelper
    {
        /// <summary>
        /// 锁对象
        /// </summary>
        private static object synCode = new object();

        /// <summary>
        ///  年级学号信息词典
        /// </summary>
        private static IDictionary<int, GraduateCodeCacheDate> studentCodeDict =
            new Dictionary<int, GraduateCodeCacheDate>();

        /// <summary>
        /// 获取毕业证书编号
        /// </summary>
        /// <param name="schoolId">学校ID</param>
        /// <returns>毕业证书编号</returns>
        public string GetGraduateCode(int schoolId,byte SchoolingLengthCode,string EducationalResultCode,string pGraduateY)
        {

            GraduateCodeCacheDate graduateCode = new GraduateCodeCacheDate();
            // The lock is shared by every instance, so two requests do not read the maximum at once.
            lock (synCode)
            {
                Hashtable ht = new Hashtable();
                ht.Add("SchoolId", schoolId);
                ht.Add("Year", pGraduateY);
                ht.Add("SchoolingLengthCode", SchoolingLengthCode);
                ht.Add("EducationalResultCode", EducationalResultCode);
                DataSet ds = DaoFactory.GetDataDao().GetDateByName("Graduate_GetGraduateCode", ht);
                // No number is stored yet, so the serial starts at 1. The prefix is built from the
                // year, the schooling length code as decimal digits, the education result code,
                // the school's inner code and the two characters starting at index 4 of the city
                // region code.
                if (ds.Tables[0].Rows[0][0] == DBNull.Value)
                {
                    graduateCode.RailCode = 1;
                    ISchoolDao schoolDao = DaoFactory.GetSchoolDao();
                    SchoolInfo schoolInfo = schoolDao.GetSchool(schoolId);
                    RegionManager cityRegionManager = new RegionManager();
                    CityRegionInfo cityRegion = cityRegionManager.GetCityRegion(schoolInfo.CityOrg.CityRegionId);
                    graduateCode.GradeConstString = pGraduateY + SchoolingLengthCode + EducationalResultCode + schoolInfo.InnerSchoolCode + cityRegion.RegionCode.Substring(4, 2);//如果时同一年多次登记，需要区别，不再使用年级对象的进校日期
                }
                else
                {
                    // Otherwise the highest stored number is split into a 10-character prefix and
                    // a 4-digit serial, so stored numbers must keep that layout; for a stored
                    // serial of 0041 the next serial is 42.
                    string maxGraduateCode = ds.Tables[0].Rows[0][0].ToString();
                    graduateCode.GradeConstString = maxGraduateCode.Substring(0, 10);
                    graduateCode.RailCode = Int32.Parse(maxGraduateCode.Substring(10, 4)) + 1;
                }
            }

            // The serial is left-padded to four digits, so 42 becomes 0042; a serial above 9999
            // simply has more digits.
            return graduateCode.GradeConstString + graduateCode.RailCode.ToString().PadLeft(4, '0');
        }

        /// <summary>
        /// 清除缓存中年级信息
        /// </summary>
        /// <param name="gradeId">年级Id</param>
        public void ClearGraduateCodeCache(int gradeId)
        {
            // Removes the grade's entry from the shared static dictionary under the shared lock.
            lock (synCode)
            {
                studentCodeDict.Remove(gradeId);
            }
        }
    }
}
