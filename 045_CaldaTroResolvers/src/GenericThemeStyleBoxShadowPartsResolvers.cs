/*
 * Resolvers for the box-shadow parts: two offsets, blur, spread, colour and inset. Five of them
 * only override GetDependencies with null. The inset resolver also implements IValuesResolver and
 * maps between names and values through a two-entry static table, using the inherited GetValue and
 * GetName helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStyleh_boxshadowResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }

   internal sealed class GenericThemeStylev_boxshadowResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }

   internal sealed class GenericThemeStyleboxblurResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }

   internal sealed class GenericThemeStyleboxspreadResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }

   internal sealed class GenericThemeStyleboxshadow_colorResolver : GenericThemeStyleResourceResolverBase
   {
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }

   internal sealed class GenericThemeStyleboxshadow_insetResolver : GenericThemeStyleResourceResolverBase , IValuesResolver
   {
      #region Values

      /// <summary>
      /// Shared by every instance, and each pair holds one string twice. The leading empty pair
      /// keeps the empty string among the listed choices.
      /// </summary>
      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"inset", @"inset"),
         };

      /// <summary>
      /// Ignores propertyBag and returns the same static array on every call, so a caller that
      /// edited it would change the list for all later callers.
      /// </summary>
      public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
      {
         return m_values;
      }

      public object GetValueFromName(string name)
      {
         return GetValue(m_values, name);
      }

      public string GetNameFromValue(object value)
      {
         return GetName(m_values, value);
      }

      public bool GetNonExclusiveValuesSupported()
      {
         return false;
      }

      #endregion
      #region IResolver Members
      public string[] GetDependencies()
      {
         return null;
      }
      #endregion
   }
}
