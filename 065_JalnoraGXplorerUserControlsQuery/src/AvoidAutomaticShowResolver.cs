/*
 * Shows its property only when a marker file named EnableAvoidAutomaticShowProperty exists beside
 * the executing assembly. The file system is checked again on every call.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using System.IO;
using System.Reflection;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class AvoidAutomaticShowResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {

            string filename = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EnableAvoidAutomaticShowProperty");
            if (File.Exists(filename))
                return true;
            return false;
        }
        /// <summary>
        /// No property affects this rule, so the list is empty.
        /// </summary>
        public string[] GetDependencies()
        {
            return new string[] {};
        }

    }
}
