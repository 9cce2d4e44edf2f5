/*
 * Configuration element with two required string attributes, name and type; the ClassConfig
 * attribute names Name as its key property and MessageBoxConfig as the add element name.
 */
using System;
using System.Configuration;
using Gxi.Attribute;

namespace Srm.BLL.MessageBox
{
    [ClassConfig(KeyPropertyName = "Name", AddElementName = "MessageBoxConfig")]
    public class MessageBoxConfig : ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true)]
        public string Name
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }

        [ConfigurationProperty("type", IsRequired = true)]
        public string Type
        {
            get { return (string)this["type"]; }
            set { this["type"] = value; }
        }
    }
}
