/*
 * Builds one account's access summary. The org ids the account can reach and the org ids it
 * administers come from AuthorUtil.BuildAccountCityOrgAccessList. Three named data queries keyed
 * by the account id give the accessible grade ids, the administered grade ids and the administered
 * class ids. Each query's rows are turned into integers from their first column, and the five
 * lists are copied into an AccountCityOrgGradeClassAccessList.
 */
using System;
using System.Collections.Generic;
using Srm.Model.DTO.Org;
using Srm.BLL.Org;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Authority;
using Srm.Model.DTO.Authority;
using System.Data;
using Srm.BLL.Authority.Validation;

namespace Srm.BLL.Authority 
{
    public class AccountAccessRightMananger
    {
        /// <summary>
        /// 账户管理接口
        /// </summary>
        private IAccountDao accountDao = DaoFactory.GetAccountDao();
        /// <summary>
        /// 生成账户访问权限和实际权限清单
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public AccountCityOrgGradeClassAccessList BuildAccountCityOrgGradeClassAccessList(int accountId)
        {
            IList<int> orgAccessList, orgRightList;
            List<int> orgIdAccessList = new List<int>();
            List<int> orgIdRightList = new List<int>();
            List<int> gradeIdAccessList = new List<int>();
            List<int> gradeRightList = new List<int>();
            List<int> classRightList = new List<int>();
            AccountCityOrgGradeClassAccessList result = new AccountCityOrgGradeClassAccessList();
            // The account is looked up once and used only for the org lists; the grade and class
            // queries take the raw accountId.
            AccountInfo accountInfo = accountDao.GetAccount(accountId);
            AuthorUtil.BuildAccountCityOrgAccessList(accountInfo,out orgAccessList, out orgRightList);
            orgIdAccessList = (List<int>)orgAccessList;
            orgIdRightList = (List<int>)orgRightList;
            //根据账户ID查询获取可以得到的年级清单代码
            DataSet gradeIdInfo = DaoFactory.GetDataDao().GetDateByName("GradeInfo_SelectByAccessIds", accountId);
            //根据账户ID查询所负责的的年级(管理权限)的代码清单
            DataSet adminGradeIdInfo = DaoFactory.GetDataDao().GetDateByName("GradeInfo_SelectByRightIds", accountId);
            //根据账户ID查询所负责班级(管理权限)的代码清单
            DataSet adminClassIdInfo = DaoFactory.GetDataDao().GetDateByName("ClassInfo_SelectByRightIds", accountId);

            // Each row's first column must hold integer text, since Int32.Parse throws on anything
            // else, including a DBNull that ToString turns into an empty string. An empty table
            // leaves the list empty.
            if (gradeIdInfo.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < gradeIdInfo.Tables[0].Rows.Count; i++)
                {
                    gradeIdAccessList.Add(Int32.Parse(gradeIdInfo.Tables[0].Rows[i][0].ToString()));
                }
            }
            if (adminGradeIdInfo.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < adminGradeIdInfo.Tables[0].Rows.Count; i++)
                {
                    gradeRightList.Add(Int32.Parse(adminGradeIdInfo.Tables[0].Rows[i][0].ToString()));
                }
            }
            if (adminClassIdInfo.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < adminClassIdInfo.Tables[0].Rows.Count; i++)
                {
                    classRightList.Add(Int32.Parse(adminClassIdInfo.Tables[0].Rows[i][0].ToString()));
                }
            }
            // The grade and class lists are always set, and are empty when their query returned no
            // rows.
            result.OrgIdAccessList = orgIdAccessList;
            result.OrgIdRightList = orgIdRightList;
            result.GradeAccessList = gradeIdAccessList;
            result.GradeRightList = gradeRightList;
            result.ClassRightList = classRightList;

            return result;

        }
    }
}
