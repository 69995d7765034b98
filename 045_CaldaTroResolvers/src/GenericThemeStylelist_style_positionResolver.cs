/*
 * Resolver for list_style_position with a three-entry table (empty, inside and outside) used by
 * GetValues and both lookup methods.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStylelist_style_positionResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"inside", @"inside"),
            new ValuesItem(@"outside", @"outside"),
         };

      public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
      {
         return m_values;
      }

      /// <summary>
      /// Hands the name and the static table to the inherited GetValue. Each pair holds one string
      /// twice, so name and value text are the same.
      /// </summary>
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
