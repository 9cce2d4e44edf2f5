/*
 * Builds the message-box list for returned students who are still waiting for a class. It starts
 * from the base class's messages. It then adds one entry for each matching pair of approved
 * back-to-school record and account scope, where the student has no class and the scope's
 * schooling-length code equals one character of the student code. The account comes from
 * AccountHelper, not from the AccountId argument.
 */
using System;
using System.Collections.Generic;
using Srm.Model.DTO.Message;
using Gxi.Log;

namespace Srm.BLL.MessageBox
{
    /// <summary>
    /// 待分班查询类
    /// </summary>
    public class BackToSchoolMessage : AbnormalProcessMessage,IMessageBox
    {
        public override List<Srm.Model.DTO.Message.MessageBox> Get(string AccountId,int AppId)
        {
            //需要返回的数据
            List<Model.DTO.AbnormalProcess.BackToSchool> lisResult = new List<Srm.Model.DTO.AbnormalProcess.BackToSchool>();
            List<Model.DTO.Message.MessageBox> messageBoxList = new List<Srm.Model.DTO.Message.MessageBox>();
            Model.DTO.AbnormalProcess.AbnormalProcessCriteria criteria = new Srm.Model.DTO.AbnormalProcess.AbnormalProcessCriteria();

            //manager
            Srm.BLL.AbnormalProcess.IBackToSchoolManager manager = new Srm.BLL.AbnormalProcess.BackToSchoolManager();
            Srm.BLL.Authority.AccountHelper accountHelper = new Srm.BLL.Authority.AccountHelper();
            Srm.Model.DTO.Authority.AccountInfo account = accountHelper.GetAccountInfo();

            //如果用户尚未绑定
            if (account.UserName.Length > 8)
                return messageBoxList;

            messageBoxList = base.Get(AccountId, AppId);

            criteria.SchoolId = account.OrgFramework.CityOrgId; //在本学校

            Srm.Model.DTO.AbnormalProcess.AbnormalProcessStatus Status = new Srm.Model.DTO.AbnormalProcess.AbnormalProcessStatus();
            // Only the status code is copied from AgreeStatus into a new status object for the
            // criteria.
            Status.StatusCode = Srm.Model.DTO.AbnormalProcess.AbnormalProcessStatus.AgreeStatus.StatusCode;//已通过的回校的学生
            criteria.Status = Status;

            lisResult = manager.FindBackToSchools(criteria);

            int messageCount = 1;

            foreach (Model.DTO.AbnormalProcess.BackToSchool data in lisResult)
            {
                if (!data.Student.Class.HasValue)
                {
                    foreach (Model.DTO.Authority.AccountScopeInfo authority in account.AccountScopes)
                    {
                        // The character at index 10 of the student code is compared, as text, with
                        // the scope's code. For example, a code whose 11th character is '3'
                        // matches schooling length 3. Codes shorter than 11 characters throw
                        // ArgumentOutOfRangeException.
                        if (data.Student.StudentCode.Substring(10, 1) == authority.SchoolingLength.SchoolingLengthCode.ToString())
                        {
                            Srm.Model.DTO.Message.MessageBox messageBox = new Srm.Model.DTO.Message.MessageBox();
                            messageBox.MessageId = data.AbnormalId.ToString();

                            messageBox.Context = "[" + data.OriginGradeName + "]" + data.Student.StudentName + "(待分班)";
                            messageBox.MessageType = MessageType;

                            messageBoxList.Add(messageBox);
                            // The counter equals the number of entries added in this loop, so the
                            // method returns right after the eighth one, on top of whatever the
                            // base list held.
                            if (messageCount == 8)
                                return messageBoxList;
                            messageCount++;
                        }
                    }
                }
            }
            return messageBoxList;
        }

        #region IMessageBox 成员


        public override string MessageType
        {
            get { return "BackToSchool"; }
        }
        public override int AbnormalProcessCode
        {
            get { return 12; }
        }

        #endregion
    }
}
