/*
 * Builds the list of message boxes named in the MessageBox configuration section. Each configured
 * type is created by reflection through its parameterless constructor, and every call returns new
 * instances.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.DaoHelper;

namespace Srm.BLL.MessageBox
{
    public class MessageBoxHelper
    {
        private MessageBoxSettings _settings = null;
        public MessageBoxHelper()
        {
           // SECIION_NAME is already set here, because field initializers run before the
           // constructor body even though the field is declared below.
           _settings= Gxi.Config.ConfigHelper<MessageBoxSettings>.GetSection(SECIION_NAME);
        }
        /// <summary>
        /// 根据配置返回相应的MessageBox
        /// </summary>
        /// <returns>MessageBoxInfos</returns>
        public List<IMessageBox> iMessageBoxInfo()
        {
            List<IMessageBox> messageBox = new List<IMessageBox>();
            foreach (MessageBoxConfig config in _settings.MessageBoxConfigs)
            {
                // Type.GetType returns null for a name it cannot resolve, and CreateInstance then
                // throws, so one bad entry fails the whole list.
                Type type = Type.GetType(config.Type);
                IMessageBox mbi = (IMessageBox)System.Activator.CreateInstance(type);
                messageBox.Add(mbi);
            }
            return messageBox;
        }
        private readonly string SECIION_NAME = "MessageBox";
    }    
}
