/*
 * Button theme style resolver for box shadow color that adds to its base only a query reporting no
 * dependencies.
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
    internal sealed class ButtonClassThemeStyleboxshadow_colorResolver : ButtonClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// Null rather than an empty array; callers must check before iterating.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }      
    }
}
