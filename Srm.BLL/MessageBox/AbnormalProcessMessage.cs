/*
 * Builds message-box entries for pending abnormal processes of one kind. Subclasses supply the
 * process code and the message type. Get runs the active-change search procedure with fixed
 * filters and turns up to eight result rows into messages.
 */
using System.Collections.Generic;
using Srm.Model.DTO.Message;

using System.Data;
using Srm.BLL.Statistic;
using Srm.Model.DTO.Statistic;
using Srm.Model.DTO.Authority;
using Srm.BLL.Authority;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.AbnormalProcess;
using Srm.Model.AbnormalProcess;

namespace Srm.BLL.MessageBox
{
    using MessageBox = Srm.Model.DTO.Message.MessageBox;

    /// <summary>
    /// Subclasses fix which process is listed through AbnormalProcessCode and label the entries
    /// with MessageType.
    /// </summary>
    public abstract class AbnormalProcessMessage : IMessageBox
    {
        public abstract string MessageType { get; }
        public abstract int AbnormalProcessCode { get;  }
        #region IMessageBox 成员

        public virtual List<MessageBox> Get(string AccountId,int AppId)
        {
            IDataManager dmRoll = new DataManager();
            DataSet dsRoll = new DataSet();

            List<MessageBox> messageBoxList = new List<MessageBox>();

            AccountHelper accountHelper = new AccountHelper();
            // The org filters come from the current account's info, not from the AccountId
            // argument.
            AccountInfo accountInfo = accountHelper.GetAccountInfo();

            DataParameter dataParamterRoll = new DataParameter();

            dataParamterRoll.Add("StudentName", "");
            dataParamterRoll.Add("StudentCode", "");
            dataParamterRoll.Add("AbnormalProcessCode", this.AbnormalProcessCode);
            dataParamterRoll.Add("ApplyStartDateTime", "");
            dataParamterRoll.Add("ApplyEndDateTime", "");
            dataParamterRoll.Add("SchoolingGradeId", "0");
            // Only records in the NotAudit and NotFinished states are requested (as Status and
            // TStatus). The account's city org is sent as both OrgId and AuditOrgId.
            dataParamterRoll.Add("Status", (int)AbnormalProcessStatus.NotAudit);
            dataParamterRoll.Add("TStatus", (int)AbnormalProcessStatus.NotFinished);
            dataParamterRoll.Add("OrgId", accountInfo.OrgFramework.CityOrgId);
            dataParamterRoll.Add("SchoolOrgId", 0);
            dataParamterRoll.Add("GradeOrgId", 0);
            dataParamterRoll.Add("ClassOrgId",0);
            // int.Parse throws FormatException on a non-numeric AccountId, and nothing here
            // catches it.
            dataParamterRoll.Add("AccountId", int.Parse(AccountId));
            dataParamterRoll.Add("DirectlyUnder", (int)OrgDirectlyUnderType.NoDirectlyUnder);
            dataParamterRoll.Add("AuditOrgId", accountInfo.OrgFramework.CityOrgId);
            dataParamterRoll.Add("EduOrSchool", (int)ChangeAuditType.Edu);

            dsRoll = dmRoll.GetDateByName("p_SearchActiveChange", dataParamterRoll);

            if (dsRoll != null)
            {
                // i counts the rows already added. After the eighth row is added, i equals 8 and
                // the loop stops, so at most eight messages come back even if the table holds
                // more.
                int i = 1;

                foreach (DataRow dr in dsRoll.Tables[0].Rows)
                {
                    MessageBox messageBox = new MessageBox();
                    messageBox.MessageId = dr["AbnormalId"].ToString();
                    // Context is the applicant's name in square brackets, followed by the
                    // student's name.
                    messageBox.Context = "[" + dr["ApplyAccountName"].ToString() + "]" + dr["StudentName"].ToString();
                    messageBox.MessageType = this.MessageType;

                    messageBoxList.Add(messageBox);

                    if (i == 8)
                    {
                        break;
                    }
                    else
                    {
                        i++;
                    }
                }
                
            }


            return messageBoxList;
        }
    
        #endregion
    }
}
