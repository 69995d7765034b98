/*
 * Button theme style resolver for font whose only addition to its base is a query naming one
 * dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
#region Developer Custom
#endregion
namespace CaldaTro.Resolvers
{
    internal sealed class ButtonClassThemeStylefontResolver : ButtonClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// One name, "font"; shared by all instances and returned as is rather than copied.
        /// </summary>
        private static string[] m_dependencies = new string[] { "font" };
    }
}
