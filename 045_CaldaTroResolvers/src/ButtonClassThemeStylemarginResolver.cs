/*
 * Button theme style resolver for margin whose only addition to its base is a query naming four
 * dependent style properties.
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
    internal sealed class ButtonClassThemeStylemarginResolver : ButtonClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Order is top, left, bottom, right; shared by all instances and returned without copying.
        /// </summary>
        private static string[] m_dependencies = new string[] { "margin_top", "margin_left", "margin_bottom", "margin_right" };
    }
}
