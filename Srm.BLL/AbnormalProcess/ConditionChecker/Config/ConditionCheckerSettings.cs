/*
 * Configuration section whose required "transferConditionCheckers" element holds a collection of
 * TransferConditionCheckerData entries, read and written through the section's indexer under that
 * same key.
 */
using System.Configuration;
using Gxi.Config;

namespace Srm.BLL.AbnormalProcess.ConditionChecker.Config
{
    /// <summary>
    /// 跳级条件检查器配置节
    /// </summary>
    public class ConditionCheckerSettings : ConfigurationSection
    {
        [ConfigurationProperty("transferConditionCheckers", IsRequired = true)]
        public GenericConfigurationElementCollection<TransferConditionCheckerData> TransferConditionCheckers
        {
            get{ return (GenericConfigurationElementCollection<TransferConditionCheckerData>)this["transferConditionCheckers"]; }
            set{ this["transferConditionCheckers"] = value; }
        }
    }
}
