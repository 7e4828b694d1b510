// Stand-in for Spring.NET's object factory: reads the object definitions of a configuration
// section and creates the objects from them.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using Spring.Context;

namespace Spring.Objects
{
    /// <summary>
    /// Each &lt;object name="..." type="..."&gt; element defines one object, made by its public
    /// parameterless constructor; each &lt;property name="..." ref="..."/&gt; inside it is set to
    /// the object that another definition names.
    /// </summary>
    public class ObjectFactory : IApplicationContext, IConfigurationSectionHandler
    {
        XmlNode mDefinitions;

        Dictionary<string, object> mObjects = new Dictionary<string, object>();

        public object Create(object parent, object configContext, XmlNode section)
        {
            mDefinitions = section;
            return this;
        }

        /// <summary>
        /// Creates the named object the first time, and hands back the same instance after that.
        /// </summary>
        public object GetObject(string name)
        {
            object instance;
            if (mObjects.TryGetValue(name, out instance))
            {
                return instance;
            }
            foreach (XmlElement definition in mDefinitions.SelectNodes("object"))
            {
                if (definition.GetAttribute("name") != name)
                {
                    continue;
                }
                instance = Activator.CreateInstance(Type.GetType(definition.GetAttribute("type"), true));
                // Kept before the properties are set, so that definitions may refer to each other.
                mObjects[name] = instance;
                foreach (XmlElement property in definition.SelectNodes("property"))
                {
                    object value = GetObject(property.GetAttribute("ref"));
                    instance.GetType().GetProperty(property.GetAttribute("name")).SetValue(instance, value, null);
                }
                return instance;
            }
            throw new ArgumentException("No object named \"" + name + "\" is defined.", "name");
        }
    }
}
