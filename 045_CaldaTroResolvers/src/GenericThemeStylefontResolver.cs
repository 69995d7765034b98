/*
 * Resolver for font whose only addition is a dependency list.
 */
using Jalnora.Common.Properties;
using System.Drawing.Design;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStylefontResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return m_dependencies;
      }
      /// <summary>
      /// Names only its own key, in one static array returned on every call.
      /// </summary>
      static string[] m_dependencies = new string[] { "font" };
      #endregion
   }
}
