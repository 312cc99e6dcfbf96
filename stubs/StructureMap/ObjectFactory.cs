// Stand-in for StructureMap 2.x, written from this program's calls: configuration by assembly
// scanning and ObjectFactory, which builds the [Pluggable] classes with constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace StructureMap
{
    /// <summary>
    /// Thrown when no [Pluggable] class of the scanned assemblies fits a requested type.
    /// </summary>
    public class StructureMapException : Exception
    {
        public StructureMapException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Configures which assemblies the container scans.
    /// </summary>
    public static class StructureMapConfiguration
    {
        internal static readonly List<Assembly> ScannedAssemblies = new List<Assembly>();

        /// <summary>
        /// Whether StructureMap.config is read; this stand-in reads no file.
        /// </summary>
        public static bool UseDefaultStructureMapConfigFile { get; set; }

        public static ScanAssembliesExpression ScanAssemblies()
        {
            return new ScanAssembliesExpression();
        }
    }

    /// <summary>
    /// Adds assemblies to the scanned set.
    /// </summary>
    public class ScanAssembliesExpression
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScanAssembliesExpression IncludeTheCallingAssembly()
        {
            return Include(Assembly.GetCallingAssembly());
        }

        public ScanAssembliesExpression IncludeAssemblyContainingType<T>()
        {
            return Include(typeof(T).Assembly);
        }

        private ScanAssembliesExpression Include(Assembly assembly)
        {
            lock (StructureMapConfiguration.ScannedAssemblies)
            {
                if (!StructureMapConfiguration.ScannedAssemblies.Contains(assembly))
                    StructureMapConfiguration.ScannedAssemblies.Add(assembly);
            }
            return this;
        }
    }

    /// <summary>
    /// Builds instances of the [Pluggable] classes found in the scanned assemblies.
    /// </summary>
    public static class ObjectFactory
    {
        private static readonly object s_lock = new object();
        private static readonly Dictionary<Type, object> s_instances = new Dictionary<Type, object>();

        public static T GetInstance<T>()
        {
            return (T)GetInstance(typeof(T));
        }

        /// <summary>
        /// Returns the injected or shared instance of the type, or builds its [Pluggable] class
        /// through the public constructor with the most parameters, each resolved the same way.
        /// </summary>
        public static object GetInstance(Type pluginType)
        {
            object instance;
            lock (s_lock)
            {
                if (s_instances.TryGetValue(pluginType, out instance))
                    return instance;
            }

            Type concreteType = FindPluggedType(pluginType);
            ConstructorInfo constructor = concreteType.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length).First();
            object[] arguments = constructor.GetParameters()
                .Select(p => GetInstance(p.ParameterType)).ToArray();
            instance = constructor.Invoke(arguments);

            PluginFamilyAttribute family = GetFamily(pluginType);
            if (family != null && family.IsSingleton)
            {
                lock (s_lock)
                {
                    if (s_instances.ContainsKey(pluginType))
                        return s_instances[pluginType];
                    s_instances[pluginType] = instance;
                }
            }
            return instance;
        }

        /// <summary>
        /// Puts the given instance in place of the type's [Pluggable] class.
        /// </summary>
        public static void Inject<T>(T instance)
        {
            lock (s_lock)
            {
                s_instances[typeof(T)] = instance;
            }
        }

        /// <summary>
        /// Drops the injected and shared instances.
        /// </summary>
        public static void ResetDefaults()
        {
            lock (s_lock)
            {
                s_instances.Clear();
            }
        }

        private static Type FindPluggedType(Type pluginType)
        {
            Assembly[] assemblies;
            lock (StructureMapConfiguration.ScannedAssemblies)
            {
                assemblies = StructureMapConfiguration.ScannedAssemblies.ToArray();
            }

            List<Type> candidates = assemblies.SelectMany(a => a.GetTypes())
                .Where(t => !t.IsAbstract && pluginType.IsAssignableFrom(t)
                    && t.GetCustomAttributes(typeof(PluggableAttribute), false).Length > 0)
                .ToList();
            if (candidates.Count == 0)
                throw new StructureMapException(string.Format(
                    "No [Pluggable] class of the scanned assemblies is a {0}", pluginType.FullName));

            PluginFamilyAttribute family = GetFamily(pluginType);
            Type defaultType = family == null ? null : candidates.FirstOrDefault(t =>
                ((PluggableAttribute)t.GetCustomAttributes(typeof(PluggableAttribute), false)[0]).ConcreteKey == family.DefaultKey);
            return defaultType ?? candidates[0];
        }

        private static PluginFamilyAttribute GetFamily(Type pluginType)
        {
            return (PluginFamilyAttribute)pluginType.GetCustomAttributes(typeof(PluginFamilyAttribute), false).FirstOrDefault();
        }
    }
}
