/*
 * Collects an account's messages for one application by asking each message source from
 * MessageBoxHelper.iMessageBoxInfo for its list. The lists are concatenated into a single result,
 * in source order.
 */
using System.Collections.Generic;
using Srm.Model.DTO.Message;

namespace Srm.BLL.MessageBox
{
    //获取消息的类
    public class MessageBoxManager
    {
        /// <summary>
        /// 获取消息列表
        /// </summary>
        /// <param name="AccountId"></param>
        /// <param name="AppId"></param>
        /// <returns></returns>
        public List<Srm.Model.DTO.Message.MessageBox> GetMessageBox(string AccountId, int AppId)
        {
            List<IMessageBox> ims = new List<IMessageBox>();
            List<Srm.Model.DTO.Message.MessageBox> messageBox = new List<Srm.Model.DTO.Message.MessageBox>();//建立消息列表的返回值
            MessageBoxHelper mbh = new MessageBoxHelper();
            ims = mbh.iMessageBoxInfo();//获取消息列表的实例类型
            foreach(IMessageBox im in ims)
            {
                List<Srm.Model.DTO.Message.MessageBox> listmessageBox = new List<Srm.Model.DTO.Message.MessageBox>();
                // Each source's messages are appended in the order that source returned them.
                // Nothing is merged, sorted or deduplicated across sources.
                listmessageBox = im.Get(AccountId, AppId);//获取某一类消息的列表
                foreach (Srm.Model.DTO.Message.MessageBox mb in listmessageBox)
                {
                    messageBox.Add(mb);
                }
            }
            return messageBox;
        }
    }
}
