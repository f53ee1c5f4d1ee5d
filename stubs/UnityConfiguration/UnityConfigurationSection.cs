// Stand-in for Microsoft.Practices.Unity.Configuration (UnityConfigurationSection and LoadConfiguration),
// the Unity configuration package that no registry serves for Unity 5: it reads the <unity> section's
// aliases, namespaces, assemblies and the default container's <register type= mapTo= name=> mappings.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Unity;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        internal XElement Xml { get; private set; }

        protected override void DeserializeSection(XmlReader reader)
        {
            Xml = XElement.Load(reader);
        }

        internal IEnumerable<XElement> Children(XElement parent, string name)
        {
            return parent.Elements().Where(e => e.Name.LocalName == name);
        }

        internal Type ResolveType(string name)
        {
            var alias = Children(Xml, "alias").FirstOrDefault(a => (string)a.Attribute("alias") == name);
            if (alias != null)
                name = (string)alias.Attribute("type");

            var type = Type.GetType(name)
                ?? (from ns in Children(Xml, "namespace")
                    from asm in Children(Xml, "assembly")
                    select Type.GetType((string)ns.Attribute("name") + "." + name + ", " + (string)asm.Attribute("name")))
                   .FirstOrDefault(t => t != null);
            if (type == null)
                throw new ConfigurationErrorsException(string.Format("The type name or alias {0} could not be resolved.", name));
            return type;
        }
    }

    public static class UnityConfigurationExtensions
    {
        /// <summary>
        /// Registers the type mappings of the section's unnamed container.
        /// </summary>
        public static IUnityContainer LoadConfiguration(this IUnityContainer container, UnityConfigurationSection section)
        {
            var containers = section.Children(section.Xml, "container").Where(c => string.IsNullOrEmpty((string)c.Attribute("name")));
            foreach (var register in containers.SelectMany(c => section.Children(c, "register")))
            {
                var from = section.ResolveType((string)register.Attribute("type"));
                var mapTo = (string)register.Attribute("mapTo");
                // Only the type, mapTo and name attributes are read here, so child elements of
                // register, such as lifetime or constructor, which the Unity configuration package
                // applies, are ignored and each mapping gets a null lifetime manager.
                container.RegisterType(from, mapTo == null ? from : section.ResolveType(mapTo), (string)register.Attribute("name"), null);
            }
            return container;
        }
    }
}
