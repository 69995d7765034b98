/*
 * Five sealed resolvers, for border_radius and each of its four corners, take all their behaviour
 * from GenericThemeStyleResourceResolverBase. Each adds only a GetDependencies that reports
 * nothing. None of them holds state, so any instance behaves like any other of its class.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStyleborder_radiusResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      /// <summary>
      /// Returns null, not an empty array, so a caller that walks dependencies has to check for
      /// null. The whole-radius resolver does not link itself to the corner resolvers below.
      /// </summary>
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }

   internal sealed class GenericThemeStyleborder_top_left_radiusResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }

   internal sealed class GenericThemeStyleborder_top_right_radiusResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }

   internal sealed class GenericThemeStyleborder_bottom_right_radiusResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }

   internal sealed class GenericThemeStyleborder_bottom_left_radiusResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }
}
