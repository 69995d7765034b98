/*
 * Resolver for clear whose value list is a fixed five-entry table: the empty pair plus none, left,
 * right and both. GetValues exposes the table unchanged.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStyleclearResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"none", @"none"),
            new ValuesItem(@"left", @"left"),
            new ValuesItem(@"right", @"right"),
            new ValuesItem(@"both", @"both"),
         };

      public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
      {
         return m_values;
      }

      /// <summary>
      /// Passes the name and the static table to the base GetValue. The table pairs "left" with
      /// "left", so name and value text coincide for every entry.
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
