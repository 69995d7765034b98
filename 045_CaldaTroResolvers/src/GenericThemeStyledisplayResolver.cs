/*
 * Resolver for display with a fixed table of eighteen entries: the empty pair, then block, inline
 * and table-related keywords, with none last. All instances share the table statically. The base
 * class helpers handle both name-to-value and value-to-name lookups over that table, and no
 * dependencies are declared.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStyledisplayResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      /// <summary>
      /// GetValues returns this array as is, so callers receive this exact order, with inherit
      /// fourth and none last.
      /// </summary>
      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"block", @"block"),
            new ValuesItem(@"inline", @"inline"),
            new ValuesItem(@"list-item", @"list-item"),
            new ValuesItem(@"inherit", @"inherit"),
            new ValuesItem(@"inline-block", @"inline-block"),
            new ValuesItem(@"run-in", @"run-in"),
            new ValuesItem(@"table", @"table"),
            new ValuesItem(@"inline-table", @"inline-table"),
            new ValuesItem(@"table-caption", @"table-caption"),
            new ValuesItem(@"table-cell", @"table-cell"),
            new ValuesItem(@"table-column", @"table-column"),
            new ValuesItem(@"table-row", @"table-row"),
            new ValuesItem(@"table-row-group", @"table-row-group"),
            new ValuesItem(@"table-column-group", @"table-column-group"),
            new ValuesItem(@"table-footer-group", @"table-footer-group"),
            new ValuesItem(@"table-header-group", @"table-header-group"),
            new ValuesItem(@"none", @"none"),
         };

      /// <summary>
      /// The propertyBag argument is not read.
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

      /// <summary>
      /// Constant false, independent of the bag or any table entry.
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
