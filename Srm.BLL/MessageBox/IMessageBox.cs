/*
 * Fetches message box entries for an account id, passed as a string, and an application id.
 */
using System.Collections.Generic;
using Srm.Model.DTO.Message;

namespace Srm.BLL.MessageBox
{
    public interface IMessageBox
    {
        List<Srm.Model.DTO.Message.MessageBox> Get(string AccountId, int AppId);
    }
}
