/*
 * Resolver for ime_mode offering a fixed table of five choices (empty, auto, active, inactive and
 * disabled), converted in both directions by the base helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStyleime_modeResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      /// <summary>
      /// One static array shared by every instance and returned directly from GetValues, so editing
      /// it at run time would alter every instance's list.
      /// </summary>
      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"auto", @"auto"),
            new ValuesItem(@"active", @"active"),
            new ValuesItem(@"inactive", @"inactive"),
            new ValuesItem(@"disabled", @"disabled"),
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
