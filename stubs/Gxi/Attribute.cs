// Stand-in for the maker's framework (Gxi.Attribute): the metadata attributes that the model and the
// business layer put on their classes. Nothing reads the comments; ClassConfig is read by
// GenericConfigurationElementCollection<T>.
using System;

namespace Gxi.Attribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ClassCommentAttribute : System.Attribute
    {
        public ClassCommentAttribute(string comment) { Comment = comment; }
        public string Comment { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyCommentAttribute : System.Attribute
    {
        public PropertyCommentAttribute(string comment) { Comment = comment; }
        public string Comment { get; private set; }
        public bool IsKey { get; set; }
    }

    /// <summary>
    /// On a ConfigurationElement: the CLR property that keys it in its collection, and the name of
    /// its add element.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ClassConfigAttribute : System.Attribute
    {
        public string KeyPropertyName { get; set; }
        public string AddElementName { get; set; }
    }
}
