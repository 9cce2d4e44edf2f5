/*
 * Builds the message list for incoming transfers. The base class messages come first, then up to 8
 * items for transfers awaiting confirmation, then up to 8 for transfers awaiting class placement.
 * Both searches share one criteria object: the school is set once and only the status changes
 * between the two FindTransferIns calls. Each item's MessageId is the transfer's AbnormalId, and
 * its MessageType is the "TransferIn" value from the property below.
 */
using System;
using System.Collections.Generic;
using Srm.Model.DTO.Message;
using Srm.Model.DTO.AbnormalProcess;
using Srm.Model.DTO.Authority;
using Srm.BLL.AbnormalProcess;
using Srm.BLL.Authority;
namespace Srm.BLL.MessageBox
{
    public class TransferInMessage : AbnormalProcessMessage, IMessageBox 
    {
        /// <summary>
        /// AccountId and AppId are only passed on to base.Get. Transfers are found from the current
        /// account returned by AccountHelper, not from the AccountId argument.
        /// </summary>
        public override List<Srm.Model.DTO.Message.MessageBox> Get(string AccountId, int AppId)
        {
            List<Srm.Model.DTO.AbnormalProcess.TransferIn> transferins = new List<Srm.Model.DTO.AbnormalProcess.TransferIn>();
            List<Srm.Model.DTO.Message.MessageBox> messageBoxinfos =new List<Srm.Model.DTO.Message.MessageBox> ();
            AbnormalProcessCriteria abnormalProcessCriteria = new AbnormalProcessCriteria();
            ITransferManager transferinMan = new TransferManager();
            AccountHelper accountHelper = new AccountHelper();
            AccountInfo accountInfo = accountHelper.GetAccountInfo();
            // Accounts whose user name is longer than 8 characters get no messages at all,
            // including the base class messages.
            if (accountInfo.UserName.Length > 8)
            {
                return messageBoxinfos;
            }
            // This replaces the empty list created above, so the transfer items are appended after
            // whatever the base class returns.
            messageBoxinfos = base.Get(AccountId, AppId);
            // Transfers are looked up by the account's own city org ID, used here as the school
            // ID.
            abnormalProcessCriteria.SchoolId = accountInfo.OrgFramework.CityOrgId;
            // A single status object is created here and changed again before the second search,
            // so the criteria always points at the current status code.
            AbnormalProcessStatus abnormalProcessStatus = new AbnormalProcessStatus();
            abnormalProcessStatus.StatusCode = Convert.ToByte(AbnormalProcessStatusCode.Accept);
            abnormalProcessCriteria.Status = abnormalProcessStatus;
            transferins = transferinMan.FindTransferIns(abnormalProcessCriteria);
            int i = 1;
            foreach (TransferIn transferin in transferins)
            {
                Srm.Model.DTO.Message.MessageBox messageBoxinfo = new Srm.Model.DTO.Message.MessageBox();
                messageBoxinfo.MessageId = transferin.AbnormalId.ToString();
                // Context has the form "[apply name]student name(status tag)". For example,
                // ApplyName "A" and student "B" give "[A]B(待确认)".
                messageBoxinfo.Context = "[" + transferin.ApplyName + "]" + transferin.Student.StudentName + "(待确认)";
                messageBoxinfo.MessageType = MessageType;
                messageBoxinfos.Add(messageBoxinfo);
                // At most 8 pending-confirmation items are added. The counter stops the loop once
                // the eighth one is added.
                if (i == 8) break;
                i++;
            }
            abnormalProcessStatus.StatusCode = Convert.ToByte(AbnormalProcessStatusCode.TransferOut);
            abnormalProcessCriteria.Status = abnormalProcessStatus;
            transferins = null;
            transferins = transferinMan.FindTransferIns(abnormalProcessCriteria);
            // The counter restarts at 1, so the placement items are capped on their own and do not
            // share the first loop's count.
            i = 1;
            foreach (TransferIn transferin in transferins)
            {
                // Among transfers in TransferOut status, only those whose transfer-out record has
                // status code 2 become awaiting-class-placement items, with a separate cap of 8.
                if (transferin.TransferOut.Status.StatusCode == AbnormalProcessStatus.AgreeStatus.StatusCode)
                {
                    Srm.Model.DTO.Message.MessageBox messageBoxinfo = new Srm.Model.DTO.Message.MessageBox();
                    messageBoxinfo.MessageId = transferin.AbnormalId.ToString();
                    messageBoxinfo.Context = "[" + transferin.ApplyName + "]" + transferin.Student.StudentName + "(待分班)";
                    messageBoxinfo.MessageType = MessageType;
                    messageBoxinfos.Add(messageBoxinfo);
                    // The counter only advances inside the status check, so skipped transfers do
                    // not use up any of the 8 slots.
                    if (i == 8) break;
                    i++;
                }
            }                
            return messageBoxinfos;
        }

        public override string MessageType
        {
            get
            {
                return "TransferIn";
            }
        }

        public override int AbnormalProcessCode
        {
            get
            {
                return 22;
            }
        }
    }
}
