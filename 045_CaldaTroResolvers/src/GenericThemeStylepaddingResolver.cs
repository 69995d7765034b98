/*
 * Resolver for padding whose only addition is a dependency list.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStylepaddingResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return m_dependencies;
      }
      /// <summary>
      /// Its own key comes first, then the four sides in top, left, right, bottom order; one static
      /// array serves every call.
      /// </summary>
      static string[] m_dependencies = new string[] { "padding", "padding_top", "padding_left", "padding_right", "padding_bottom" };
      #endregion
   }
}
