// Stand-in for the maker's framework (Gxi.Config): typed configuration sections, and a collection of
// elements keyed and named as the element type's [ClassConfig] says.
using System;
using System.Configuration;
using Gxi.Attribute;

namespace Gxi.Config
{
    public static class ConfigHelper<T> where T : ConfigurationSection
    {
        public static T GetSection(string sectionName)
        {
            return (T)ConfigurationManager.GetSection(sectionName);
        }
    }

    public class GenericConfigurationElementCollection<T> : ConfigurationElementCollection
        where T : ConfigurationElement, new()
    {
        private static readonly ClassConfigAttribute _config =
            (ClassConfigAttribute)System.Attribute.GetCustomAttribute(typeof(T), typeof(ClassConfigAttribute));

        public GenericConfigurationElementCollection()
        {
            if (_config != null && _config.AddElementName != null)
                AddElementName = _config.AddElementName;
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new T();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return typeof(T).GetProperty(_config.KeyPropertyName).GetValue(element, null);
        }
    }
}
