/*
 * A message box type whose only own content is the fixed MessageType key DiscontinueStudying and
 * the abnormal process code 61; all other behaviour comes from AbnormalProcessMessage.
 */
using Srm.BLL.DataInterface.DaoHelper;

using Srm.Model.DTO.SchoolRoll;

namespace Srm.BLL.MessageBox
{
    /// <summary>
    /// MessageBoxs:休学
    /// </summary>
    class DiscontinueStudyingMessage : AbnormalProcessMessage, IMessageBox
    {
        #region Properties
        public override string MessageType
        {
            get { return "DiscontinueStudying"; }
        }

        /// <summary>
        /// 休学
        /// </summary>
        public override int AbnormalProcessCode
        {
            get { return 61; }
        }

        #endregion



    }
}
