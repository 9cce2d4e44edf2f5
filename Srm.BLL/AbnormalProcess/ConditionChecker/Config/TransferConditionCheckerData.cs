/*
 * Describes one transferConditionChecker configuration element, which has a required name and
 * type. The ClassConfig attribute names Name as the key property and transferConditionChecker as
 * the element that adds an entry.
 */
using Gxi.Attribute;
using System;
using System.Configuration;

namespace Srm.BLL.AbnormalProcess.ConditionChecker.Config
{
    [ClassConfig(KeyPropertyName = "Name", AddElementName = "transferConditionChecker")]
    public class TransferConditionCheckerData : ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true)]
        public String Name
        {
            // Values go through the base ConfigurationElement indexer under the attribute name, so
            // each key must match the name in its ConfigurationProperty attribute.
            get { return (String)this["name"]; }
            set { this["name"] = value; }
        }

        [ConfigurationProperty("type", IsRequired = true)]
        public String Type
        {
            get { return (String)this["type"]; }
            set { this["type"] = value; }
        }
    }
}
