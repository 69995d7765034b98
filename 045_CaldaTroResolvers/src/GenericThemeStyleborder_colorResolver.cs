/*
 * Resolver for border_color whose only addition is a fixed dependency list.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStyleborder_colorResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members

      public string[] GetDependencies()
      {
         return m_dependencies;
      }
      /// <summary>
      /// Holds its own key followed by the four side keys; one shared static array serves every
      /// call.
      /// </summary>
      static string[] m_dependencies = new string[] { "border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color" };
      #endregion
   }
}
