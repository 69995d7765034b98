/*
 * Resolver for float offering four fixed choices (empty, none, left and right) through one static
 * table used by every lookup method.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStylefloatResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      /// <summary>
      /// Matches the clear table without both. The empty first pair keeps an empty string among the
      /// listed choices.
      /// </summary>
      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"none", @"none"),
            new ValuesItem(@"left", @"left"),
            new ValuesItem(@"right", @"right"),
         };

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
