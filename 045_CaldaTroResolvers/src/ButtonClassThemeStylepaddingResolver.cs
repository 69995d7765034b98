/*
 * Button theme style resolver for padding whose only addition to its base is a query naming five
 * style property names.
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
    internal sealed class ButtonClassThemeStylepaddingResolver : ButtonClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Order is padding, top, left, right, bottom; one shared array, returned as is.
        /// </summary>
        private static string[] m_dependencies = new string[] { "padding", "padding_top", "padding_left", "padding_right", "padding_bottom" };
    }
}
