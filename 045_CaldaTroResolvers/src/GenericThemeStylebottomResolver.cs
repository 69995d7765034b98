/*
 * Resolver for bottom that inherits everything from the base class and reports no dependencies by
 * returning null.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStylebottomResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }
}
