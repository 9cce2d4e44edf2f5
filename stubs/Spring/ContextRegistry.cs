// Stand-in for Spring.NET's object registry (Spring.Context): GetObject(name) over the
// <spring><objects><object id="" type="Type, Assembly" singleton="false"/></objects></spring>
// definitions of the host's config file. Objects are singletons unless singleton="false".
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;

namespace Spring.Context
{
    /// <summary>
    /// An unknown name throws KeyNotFoundException in this stub, whereas Spring.NET throws its own
    /// NoSuchObjectDefinitionException.
    /// </summary>
    public interface IApplicationContext
    {
        object GetObject(string name);
    }
}

namespace Spring.Context.Support
{
    using Spring.Context;

    public class ContextRegistry : IConfigurationSectionHandler
    {
        private static IApplicationContext _context;

        public static IApplicationContext GetContext()
        {
            if (_context == null)
                _context = (IApplicationContext)ConfigurationManager.GetSection("spring");
            return _context;
        }

        public object Create(object parent, object configContext, XmlNode section)
        {
            XmlApplicationContext context = new XmlApplicationContext();
            foreach (XmlElement obj in section.SelectNodes("objects/object"))
                context.Define(obj.GetAttribute("id"), obj.GetAttribute("type"), obj.GetAttribute("singleton") != "false");
            return context;
        }
    }

    public class XmlApplicationContext : IApplicationContext
    {
        private readonly Dictionary<string, KeyValuePair<Type, bool>> _definitions = new Dictionary<string, KeyValuePair<Type, bool>>();
        private readonly Dictionary<string, object> _singletons = new Dictionary<string, object>();

        internal void Define(string id, string typeName, bool singleton)
        {
            _definitions[id] = new KeyValuePair<Type, bool>(Type.GetType(typeName, true), singleton);
        }

        public object GetObject(string name)
        {
            KeyValuePair<Type, bool> definition;
            if (!_definitions.TryGetValue(name, out definition))
                throw new KeyNotFoundException("No object named '" + name + "' is defined.");
            if (!definition.Value)
                return Activator.CreateInstance(definition.Key);
            lock (_singletons)
            {
                object instance;
                if (!_singletons.TryGetValue(name, out instance))
                    _singletons[name] = instance = Activator.CreateInstance(definition.Key);
                return instance;
            }
        }
    }
}
