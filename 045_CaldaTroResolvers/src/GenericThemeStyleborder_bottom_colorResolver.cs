/*
 * Resolver for border_bottom_color that keeps all base behaviour and declares no dependencies,
 * returning null from GetDependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStyleborder_bottom_colorResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }
}
