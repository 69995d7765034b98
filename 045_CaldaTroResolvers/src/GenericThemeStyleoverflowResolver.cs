/*
 * Resolver for overflow offering a five-entry table (empty, visible, hidden, scroll and auto).
 * GetValues exposes the table, and the base GetValue and GetName helpers search it.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStyleoverflowResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"visible", @"visible"),
            new ValuesItem(@"hidden", @"hidden"),
            new ValuesItem(@"scroll", @"scroll"),
            new ValuesItem(@"auto", @"auto"),
         };

      public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
      {
         return m_values;
      }

      public object GetValueFromName(string name)
      {
         return GetValue(m_values, name);
      }

      /// <summary>
      /// Passes the object value and the static table to the base GetName; the table holds only
      /// string values.
      /// </summary>
      public string GetNameFromValue(object value)
      {
         return GetName(m_values, value);
      }

      /// <summary>
      /// Constant false, whatever the table holds.
      /// </summary>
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
