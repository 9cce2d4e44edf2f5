/*
 * Manages schools through one school DAO. Each ISchoolManager method wraps a single call, and on
 * an exception it logs the error and returns null or false instead of throwing. Adding a school
 * first builds its school code from the city region: the region code's first nine characters plus
 * the lowest three-digit number not yet used in that region. The school is then saved and reloaded
 * by OrgId. Removal goes through EducationManager on the school's CityOrg.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO;
using Srm.Model.DTO.Org;
using Srm.Model.DataCode;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Org;

namespace Srm.BLL.Org
{
    public class SchoolManager : ISchoolManager
    {
        private Gxi.Log.LogHelper logHelper = new Gxi.Log.LogHelper(typeof(SchoolManager));
        /// <summary>
        /// Obtained once when the manager is constructed and shared by all of its methods.
        /// </summary>
        private ISchoolDao schoolDao = DaoFactory.GetSchoolDao();        

        #region ISchoolManager 成员

        SchoolInfo ISchoolManager.AddSchool(SchoolInfo school)
        {
            try
            {
                // Any exception from GetSchoolCode is caught below, including the one for a failed
                // school lookup, so AddSchool then returns null and saves nothing.
                school.SchoolCode = this.GetSchoolCode(school.CityOrg.CityRegionId);
                school = schoolDao.AddSchool(school);
                // The cast is needed because the methods are explicit interface implementations;
                // the school is reloaded as stored, and the result is null if that lookup fails.
                return ((ISchoolManager)this).GetSchool(school.OrgId);
            }
            catch (Exception e)
            {
                logHelper.Log(e,false);
                return null;
            }
        }

        bool ISchoolManager.EditSchool(SchoolInfo school)
        {
            try
            {
                return schoolDao.EditSchool(school);
            }
            catch (Exception e)
            {
                logHelper.Log(e, false);
                return false;
            }
        }

        bool ISchoolManager.RemoveSchool(SchoolInfo school)
        {
            try
            {
                return new EducationManager().RemoveCityOrg(school.CityOrg);
            }
            catch (Exception e)
            {
                logHelper.Log(e, false);
                return false;
            }
        }

        SchoolInfo ISchoolManager.GetSchool(int orgId)
        {
            try
            {
                return schoolDao.GetSchool(orgId);
            }
            catch (Exception e)
            {
                logHelper.Log(e, false);
                return null;
            }
        }

        List<SchoolInfo> ISchoolManager.FindSchools(SchoolCriteria schoolCriteria)
        {
            try
            {
                return schoolDao.FindSchools(schoolCriteria);
            }
            catch (Exception e)
            {
                logHelper.Log(e, false);
                return null;
            }
        }

        bool ISchoolManager.AddSchoolingLength(int schoolId, SchoolingLength schoolingLength)
        {
            try
            {
                return schoolDao.AddSchoolingLength(schoolId, schoolingLength);
            }
            catch (Exception e)
            {
                logHelper.Log(e, false);
                return false;
            }
        }

        bool ISchoolManager.RemoveSchoolingLength(int schoolId, SchoolingLength schoolingLength)
        {
            try
            {
                return schoolDao.RemoveSchoolingLength(schoolId, schoolingLength);
            }
            catch (Exception e)
            {
                logHelper.Log(e, false);
                return false;
            }
        }

        #endregion


        #region 私有函数

        private string GetSchoolCode(int regionId)
        {
            string regionCode = new Srm.BLL.DataCode.RegionManager().GetCityRegion(regionId).RegionCode;
            // Substring throws if the region code is shorter than nine characters, and that
            // exception also ends in AddSchool's catch.
            string regionCodePrefix = regionCode.Substring(0, 9);
            
            SchoolCriteria schoolCriteria = new SchoolCriteria();
            schoolCriteria.RegionId = regionId;
            // If this lookup fails it returns null, and no code is made from it.
            List<SchoolInfo> schoolList = ((ISchoolManager)this).FindSchools(schoolCriteria);
            if (schoolList == null)
            {
                throw new Exception("The schools of the region could not be found.");
            }
            
            string schoolCode = string.Empty;
            if (schoolList.Count == 0)
            {
                // The first school of a region gets suffix 001.
                schoolCode = regionCodePrefix + "001";
            }
            else
            {
                // flagArr has one slot for each three-digit suffix from 000 to 999, and a slot is
                // set to -1 when an existing school already uses that suffix.
                int[] flagArr = new int[1000];
                int[] codeArr = new int[schoolList.Count];
                for (int i = 0; i < schoolList.Count; i++)
                {
                    // Characters 9 to 11 of an existing code are its three-digit sequence number;
                    // a code whose number is 005 marks slot 5. A code shorter than twelve
                    // characters throws here.
                    codeArr[i] = Convert.ToInt32(schoolList[i].SchoolCode.Substring(9, 3));
                    flagArr[codeArr[i]] = -1;
                }

                // Takes the lowest free suffix from 1 upward, so existing 001, 002 and 004 give
                // 003. Suffix 000 is never assigned. If 001 to 999 are all taken, schoolCode keeps
                // its initial empty value.
                for (int j = 1; j <= 999; j++)
                {
                    if (flagArr[j] != -1)
                    {
                        schoolCode = regionCodePrefix + string.Format("{0:D3}", j);
                        break;
                    }
                }
            }

            return schoolCode;
        }

        #endregion

    }
}
