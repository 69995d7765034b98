/*
 * Shows its property only while a marker file named EnableExecuteShowProperty exists in the
 * executing assembly's directory. The check is repeated on each call.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using System.IO;
using System.Reflection;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class ExecuteShowResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            string filename = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EnableExecuteShowProperty");
            if (File.Exists(filename))
                return true;
            return false;
        }
        /// <summary>
        /// Visibility reads no other property, so nothing is listed.
        /// </summary>
        public string[] GetDependencies()
        {
            return new string[] {};
        }
    }
}
