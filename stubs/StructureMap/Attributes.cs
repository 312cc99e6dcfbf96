// Stand-in for StructureMap 2.x, written from this program's calls: the attributes that mark the
// classes the container builds and the interfaces it resolves.
using System;

namespace StructureMap
{
    /// <summary>
    /// Marks a concrete class that the container may build for the types it implements.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class PluggableAttribute : Attribute
    {
        public PluggableAttribute(string concreteKey)
        {
            ConcreteKey = concreteKey;
        }

        /// <summary>
        /// The name of this class within its plugin family.
        /// </summary>
        public string ConcreteKey { get; private set; }
    }

    /// <summary>
    /// Marks a type resolved by the container; a singleton family is built once and shared.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public class PluginFamilyAttribute : Attribute
    {
        public PluginFamilyAttribute(string defaultKey)
        {
            DefaultKey = defaultKey;
        }

        /// <summary>
        /// The key of the class built when more than one fits.
        /// </summary>
        public string DefaultKey { get; private set; }

        /// <summary>
        /// Whether one instance serves every request.
        /// </summary>
        public bool IsSingleton { get; set; }
    }
}
