/*
 * Button theme style resolver for border color whose only addition to its base is a query naming
 * five dependent style property names.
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
    internal sealed class ButtonClassThemeStyleborder_colorResolver : ButtonClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Shared by all instances and returned as is, so a caller that writes into the array
        /// changes it everywhere.
        /// </summary>
        private static string[] m_dependencies = new string[] { "border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color" };
    }
}
