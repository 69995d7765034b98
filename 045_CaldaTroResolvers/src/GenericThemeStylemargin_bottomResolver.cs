/*
 * Resolver for margin_bottom whose GetDependencies returns null; it names no keys back, although
 * the margin resolver lists it.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStylemargin_bottomResolver : GenericThemeStyleResourceResolverBase
   {
      #region Resolver members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }
}
