/*
 * Resolver for margin whose only addition is a dependency list.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStylemarginResolver : GenericThemeStyleResourceResolverBase
   {
      #region Resolver members
      public string[] GetDependencies()
      {
         return m_dependencies;
      }
      /// <summary>
      /// Names the four side keys but not margin itself.
      /// </summary>
      static string[] m_dependencies = new string[] { "margin_top", "margin_left", "margin_bottom", "margin_right" };
      #endregion
   }
}
