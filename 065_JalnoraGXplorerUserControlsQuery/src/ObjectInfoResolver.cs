/*
 * Shows its property only when a marker file named EnableObjectInfoProperty is present beside the
 * executing assembly. The file is looked up again on each call.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using System.IO;
using System.Reflection;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class ObjectInfoResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            string filename = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EnableObjectInfoProperty");
            if (File.Exists(filename))
                return true;
            return false;
        }
        /// <summary>
        /// No property feeds this rule, hence the empty list.
        /// </summary>
        public string[] GetDependencies()
        {
            return new string[] {};
        }
    }
}
