/*
 * Shows its property only when a marker file named EnableAppSettingsProperty sits in the directory
 * of the executing assembly. The file's contents are never read, and the check runs again on every
 * call.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using System.IO;
using System.Reflection;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class AppSettingsResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            
            string filename = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EnableAppSettingsProperty");
            if (File.Exists(filename))
                return true;
            return false;
        }
        /// <summary>
        /// Empty because visibility depends on the file system, not on another property.
        /// </summary>
        public string[] GetDependencies()
        {
            return new string[] {};
        }
    }
}
