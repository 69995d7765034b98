/*
 * Shows its property only when a marker file named EnableQueryInfoProperty exists in the directory
 * of the executing assembly. The check runs on each call.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using System.IO;
using System.Reflection;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class QueryInfoResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            string filename = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EnableQueryInfoProperty");
            if (File.Exists(filename))
                return true;
            return false;
        }
        /// <summary>
        /// Depends on no property, so the list is empty.
        /// </summary>
        public string[] GetDependencies()
        {
            return new string[] {};
        }
    }
}
