// Stand-in for Microsoft.Practices.EnterpriseLibrary.Common.Configuration: configuration sources
// over .config files, as the project calls them.
using System;
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    public interface IConfigurationSource
    {
        ConfigurationSection GetSection(string sectionName);
    }

    /// <summary>Reads sections from the given .config file.</summary>
    public class FileConfigurationSource : IConfigurationSource
    {
        private readonly System.Configuration.Configuration m_Configuration;

        public FileConfigurationSource(string configurationFilepath)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = configurationFilepath;
            m_Configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        public ConfigurationSection GetSection(string sectionName)
        {
            return m_Configuration.GetSection(sectionName);
        }
    }

    /// <summary>Reads sections from the running program's own .config file.</summary>
    public class SystemConfigurationSource : IConfigurationSource
    {
        public ConfigurationSection GetSection(string sectionName)
        {
            return ConfigurationManager.GetSection(sectionName) as ConfigurationSection;
        }
    }

    public static class ConfigurationSourceFactory
    {
        /// <summary>
        /// This stub always returns the program's own config file, whereas Enterprise Library picks
        /// the source named in that file's configuration sources section.
        /// </summary>
        public static IConfigurationSource Create()
        {
            return new SystemConfigurationSource();
        }
    }

    /// <summary>Names the configuration data type that describes the marked class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationElementTypeAttribute : Attribute
    {
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            ConfigurationType = configurationType;
        }

        public Type ConfigurationType { get; private set; }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration.ObjectBuilder
{
    public static class EnterpriseLibraryFactory
    {
        /// <summary>
        /// Only the parameterless constructor runs here, unlike Enterprise Library, which builds
        /// the object from its configuration.
        /// </summary>
        public static T BuildUp<T>()
        {
            return Activator.CreateInstance<T>();
        }
    }
}
