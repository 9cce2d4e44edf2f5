/*
 * Builds reminder messages telling a school account that some students' records are incomplete. It
 * reads the logged-in account and resolves its city-level organisation. Only when that
 * organisation's type code is 3 does it run the data query
 * "GetCurrentGradeStudentInfoCountBySchoolId" for it. The schooling length of each account scope
 * selects a range of grades, and for each grade the share of students not yet filled in is
 * compared with 10 percent. Each grade over that share gets one message naming the grade and the
 * missing count, and any other account gets an empty list.
 */
using System;
using System.Collections.Generic;
using Srm.Model.DTO.Message;
using Srm.BLL.Statistic;
using Srm.Model.DTO.Authority;
using System.Data;
using Srm.BLL.Authority;
using Srm.BLL.Org;
using Srm.Model.DTO.Org;

namespace Srm.BLL.MessageBox
{
    /// <summary>
    /// 提示学校补全学生信息
    /// </summary>
    class FillStudentInfoMessage:IMessageBox
    {
        /// <summary>
        /// Grade names in grade order: after splitting on commas, grade i (1 to 12) is shown as
        /// element i - 1.
        /// </summary>
        private string _gradeName = "一年级,二年级,三年级,四年级,五年级,六年级,初一,初二,初三,高一,高二,高三";

        #region IMessageBox 成员

        public List<Srm.Model.DTO.Message.MessageBox> Get(string AccountId, int AppId)
        {
            IDataManager dataMgr = new DataManager();
            List<Srm.Model.DTO.Message.MessageBox> _MessageBoxs = new List<Srm.Model.DTO.Message.MessageBox>();

            //获取登录者信息
            AccountHelper accountHelper = new AccountHelper();
            AccountInfo accountInfo = accountHelper.GetAccountInfo();


            CityOrgInfo cityOrg = new CityOrgInfo();
            IOrgManager orgMgr = new OrgManager();
            //获取市级机构
            cityOrg = orgMgr.GetCityOrg(accountInfo.OrgFramework.CityOrgId);

            if (cityOrg.OrgType.OrgTypeCode == 3)//用户属于学校
            {
                DataSet ds = dataMgr.GetDateByName("GetCurrentGradeStudentInfoCountBySchoolId", cityOrg.OrgId);
                // endGrade is only read in a pass where beginGrade was set, so it is not reset for
                // each scope.
                int beginGrade = 0, endGrade = 0;
                string[] grades = _gradeName.Split(',');
                if (ds != null)
                {
                    DataTable dtInfo = ds.Tables[0];
                    foreach (AccountScopeInfo scopeItem in accountInfo.AccountScopes)
                    {
                        beginGrade = 0;
                        if (scopeItem.SchoolingLength != null)
                        {
                            switch (scopeItem.SchoolingLength.SchoolingLengthCode)
                            {
                                case 1://小学
                                    beginGrade = 1;
                                    endGrade = 6;
                                    break;
                                case 2://初中
                                    beginGrade = 7;
                                    endGrade = 9;
                                    break;
                                case 3://高中
                                    beginGrade = 10;
                                    endGrade = 12;
                                    break;
                            }
                        }

                        // beginGrade is 0 when this scope has no known length; the scope is skipped.
                        if (beginGrade == 0)
                        {
                            continue;
                        }

                        // Only the first row of the first table is read, using the columns named
                        // Grade{n}AllCount and Grade{n}NotCount.
                        if (dtInfo.Rows.Count > 0)
                        {
                            for (int i = beginGrade; i <= endGrade; i++)
                            {
                                float result = 0;
                                // A grade with zero students keeps result at 0 and so yields no
                                // message, instead of dividing by zero.
                                if (int.Parse(dtInfo.Rows[0]["Grade" + i.ToString() + "AllCount"].ToString()) != 0)
                                {
                                    result = float.Parse(dtInfo.Rows[0]["Grade" + i.ToString() + "NotCount"].ToString()) / float.Parse(dtInfo.Rows[0]["Grade" + i.ToString() + "AllCount"].ToString());
                                }
                                // Strictly greater than 0.1: 5 missing of 40 gives 0.125 and a
                                // message, while 4 of 40 gives exactly 0.1 and none. Scopes that
                                // repeat the same schooling length repeat that range's messages.
                                if (result > 0.1)
                                {
                                    Srm.Model.DTO.Message.MessageBox _MessageBoxItem = new Srm.Model.DTO.Message.MessageBox();
                                    _MessageBoxItem.MessageId = "";
                                    _MessageBoxItem.Context = grades[i - 1] + "还有" + dtInfo.Rows[0]["Grade" + i.ToString() + "NotCount"].ToString() + "位学生信息未补全";
                                    _MessageBoxItem.MessageType = "FillStudentInfo";
                                    _MessageBoxs.Add(_MessageBoxItem);
                                }
                            }
                        }
                    }
                }
            }
            // Empty when the account is not a school, the query returns null, or the table has no
            // rows.
            return _MessageBoxs;
        }

        #endregion
    }
}
