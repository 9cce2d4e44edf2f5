/*
 * Configuration section holding the required MessageBoxConfigs collection; the property reads and
 * writes it through the base indexer under that same name and casts it to a collection of
 * MessageBoxConfig.
 */
using System.Configuration;

using Gxi.Config;

namespace Srm.BLL.MessageBox
{
    /// <summary>
    /// MessageBox设置
    /// </summary>
    public class MessageBoxSettings : ConfigurationSection
    {
        #region 配置项

        /// <summary>
        /// MessageBox配置集
        /// </summary>
        [ConfigurationProperty("MessageBoxConfigs", IsRequired = true)]
        public GenericConfigurationElementCollection<MessageBoxConfig> MessageBoxConfigs
        {
            get { return (GenericConfigurationElementCollection<MessageBoxConfig>)base["MessageBoxConfigs"]; }
            set { base["MessageBoxConfigs"] = value; }
        }
        #endregion
    }
}
