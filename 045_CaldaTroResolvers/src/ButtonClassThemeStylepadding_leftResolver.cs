/*
 * Button theme style resolver for left padding that adds to its base only a query reporting no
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
    internal sealed class ButtonClassThemeStylepadding_leftResolver : ButtonClassThemeStyleResourceResolverBase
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
