/*
 * Button theme style resolver for bottom-left border radius that adds to its base only a query
 * reporting no dependencies.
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
    internal sealed class ButtonClassThemeStyleborder_bottom_left_radiusResolver : ButtonClassThemeStyleResourceResolverBase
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
