/*
 * Lists messages for suspended students who may return to school, on top of the base class's
 * messages. Accounts whose user name is longer than 8 characters get an empty list. Otherwise,
 * agreed suspend-schooling records for the account's city organisation are matched against each
 * account scope that has a schooling length. A message is added when the 11th character of the
 * student code equals that length code, the back date has passed and CanBeBackToSchool agrees. At
 * most five such messages are added.
 */
using System.Collections.Generic;
using Srm.BLL.AbnormalProcess;
using Srm.BLL.Authority;
using Srm.Model.DTO.AbnormalProcess;
using Srm.Model.DTO.Authority;
using Srm.Model.DTO.Message;
using System;

namespace Srm.BLL.MessageBox
{
    internal class SuspendSchoolingMassge : AbnormalProcessMessage, IMessageBox
    {
        public override List<Srm.Model.DTO.Message.MessageBox> Get(string AccountId, int AppId)
        {
            List<SuspendSchooling> SuspendSchoolingList = new List<SuspendSchooling>();
            List<Srm.Model.DTO.Message.MessageBox> MessageList = new List<Srm.Model.DTO.Message.MessageBox>();
            AbnormalProcessCriteria criteria = new AbnormalProcessCriteria();
            ISuspendSchoolingManager suspendSchoolingManager = new SuspendSchoolingManager();
            AccountHelper accountHelper = new AccountHelper();
            AccountInfo accountInfo = accountHelper.GetAccountInfo();

            // This return comes before base.Get, so these accounts get no base messages either.
            if (accountInfo.UserName.Length > 8)
                return MessageList;

            MessageList = base.Get(AccountId, AppId);

            // The account's city organisation id is used as the school filter.
            criteria.SchoolId = accountInfo.OrgFramework.CityOrgId;
            // A new status object is built that carries only the agreed status code.
            AbnormalProcessStatus tempStatus = new AbnormalProcessStatus();
            tempStatus.StatusCode = AbnormalProcessStatus.AgreeStatus.StatusCode;
            criteria.Status = tempStatus;
            SuspendSchoolingList = suspendSchoolingManager.FindSuspendSchoolings(criteria);

            int MessageCount = 1;

            foreach (SuspendSchooling s in SuspendSchoolingList)
            {
                // The scope loop is inside the record loop, so a record matching several scopes
                // with the same length code is added once per matching scope.
                foreach (AccountScopeInfo a in accountInfo.AccountScopes)
                {
                    if (a.SchoolingLength == null)
                        continue;
                    // Substring(10, 1) is the 11th character, so a student code shorter than 11
                    // characters throws and the whole call fails. For example, a code whose 11th
                    // character is '3' matches only scopes whose SchoolingLengthCode prints as
                    // "3".
                    if (s.Student.StudentCode.Substring(10, 1) == a.SchoolingLength.SchoolingLengthCode.ToString())
                    {
                        if (s.BackDateTime <= System.DateTime.Now)
                        {
                            // A new helper is created for each candidate that passes the date
                            // test.
                            Srm.BLL.AbnormalProcess.IAbnormalProcessCommonMethod c = new Srm.BLL.AbnormalProcess.AbnormalProcessCommonMethod();
                            if (c.CanBeBackToSchool(s.StudentId))
                            {
                                Srm.Model.DTO.Message.MessageBox m = new Srm.Model.DTO.Message.MessageBox();
                                m.MessageId = s.AbnormalId.ToString();
                                m.Context = "[" + s.OriginGradeName + "]" + s.Student.StudentName + "(可复学)";
                                m.MessageType = MessageType;
                                MessageList.Add(m);

                                // Once five messages have been added, the scan stops.
                                if (MessageCount == 5)
                                    return MessageList;

                                // MessageCount counts only messages added here, not base ones. It
                                // starts at 1, is compared after each add and increases otherwise,
                                // so the fifth add returns.
                                MessageCount++;
                            }
                        }
                    }
                }
            }
            return MessageList;
        }

        public override string MessageType
        {
            // This value is stamped on every message built above.
            get { return "SuspendSchooling"; }
        }

        public override int AbnormalProcessCode
        {
            get { return 11; }
        }
    }
}
