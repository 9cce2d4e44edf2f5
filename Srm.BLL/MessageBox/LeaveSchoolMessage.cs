/*
 * Identifies the "LeaveSchool" kind of abnormal process message by returning that fixed type name
 * and process code 31; the rest of the behaviour comes from AbnormalProcessMessage.
 */
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Authority;
using Srm.Model.DTO.Authority;
using Srm.Model.DTO.AbnormalProcess;
using Srm.Model.AbnormalProcess;
using Srm.BLL.DataInterface.AbnormalProcess;

namespace Srm.BLL.MessageBox
{
    class LeaveSchoolMessage : AbnormalProcessMessage, IMessageBox
    {

        public override string MessageType
        {
            get { return "LeaveSchool"; }
        }

        public override int AbnormalProcessCode
        {
            get { return 31; }
        }
    }
}
