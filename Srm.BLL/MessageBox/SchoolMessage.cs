/*
 * Produces the school-information reminder for the message box. It loads the school for the
 * current account's organisation framework. It returns a one-item list when that school's master,
 * contact phone or address is missing, and an empty list otherwise.
 */
using System.Collections.Generic;


using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.Message;
using Srm.Model.DTO.Authority;
using Srm.Model.DTO.Org;
using Srm.Model.DTO.Statistic;
using Srm.BLL.Org;
using Srm.BLL.Authority;


namespace Srm.BLL.MessageBox
{
    class SchoolMessage : IMessageBox
    {
        #region IMessageBox Members

        public List<Srm.Model.DTO.Message.MessageBox> Get(string AccountId, int AppId)
        {
            List<Srm.Model.DTO.Message.MessageBox> messageBoxArray = new List<Srm.Model.DTO.Message.MessageBox>();

            AccountHelper accountHelper = new AccountHelper();
            AccountInfo account = accountHelper.GetAccountInfo();
            SchoolInfo schoolInfo = new SchoolInfo();
            ISchoolManager isSchoolManager = new SchoolManager();
            schoolInfo = isSchoolManager.GetSchool(account.OrgFramework.CityOrgId);
            // A school that cannot be found yields an empty list, not null, so callers can iterate
            // the result directly.
            if (schoolInfo != null)
            {
                // Null and the empty string both count as missing, and any one missing field is
                // enough to add the message.
                if (schoolInfo.SchoolMaster == "" || schoolInfo.ContactTel == "" || schoolInfo.SchoolAddress == "" || schoolInfo.SchoolMaster == null || schoolInfo.ContactTel == null || schoolInfo.SchoolAddress == null)
                {
                    Srm.Model.DTO.Message.MessageBox messageBox = new Srm.Model.DTO.Message.MessageBox();
                    messageBox.MessageId = "";
                    messageBox.Context = "请补全本校基本信息";
                    messageBox.MessageType = "SchoolMessage";
                    messageBoxArray.Add(messageBox);
                }
            }
            return messageBoxArray;
        }

        #endregion
    }
}
