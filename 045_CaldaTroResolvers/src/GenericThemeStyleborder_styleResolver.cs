/*
 * Resolver for border_style that offers a fixed table of ten choices: the empty entry followed by
 * nine style keywords. It converts names to values and back through the inherited GetValue and
 * GetName helpers, and it declares no dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStyleborder_styleResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      /// <summary>
      /// Each name equals its value, so changing one side of a pair without the other makes the two
      /// lookups disagree. Keep the empty entry first.
      /// </summary>
      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"none", @"none"),
            new ValuesItem(@"dotted", @"dotted"),
            new ValuesItem(@"dashed", @"dashed"),
            new ValuesItem(@"solid", @"solid"),
            new ValuesItem(@"double", @"double"),
            new ValuesItem(@"groove", @"groove"),
            new ValuesItem(@"ridge", @"ridge"),
            new ValuesItem(@"inset", @"inset"),
            new ValuesItem(@"outset", @"outset"),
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
