/*
 * Resolver for border_top that adds nothing to the base class except a GetDependencies returning
 * null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStyleborder_topResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members

      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }
}
