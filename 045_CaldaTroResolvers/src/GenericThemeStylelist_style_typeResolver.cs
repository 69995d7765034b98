/*
 * Resolver for list_style_type offering nine fixed choices: the empty pair, then none, three
 * bullet shapes, decimal, two roman styles and lower-alpha, all in one static table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStylelist_style_typeResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      /// <summary>
      /// GetValues returns this array itself, in this order. Names and values match, so GetName and
      /// GetValue work on identical strings.
      /// </summary>
      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"none", @"none"),
            new ValuesItem(@"disc", @"disc"),
            new ValuesItem(@"circle", @"circle"),
            new ValuesItem(@"square", @"square"),
            new ValuesItem(@"decimal", @"decimal"),
            new ValuesItem(@"lower-roman", @"lower-roman"),
            new ValuesItem(@"upper-roman", @"upper-roman"),
            new ValuesItem(@"lower-alpha", @"lower-alpha"),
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

      /// <summary>
      /// Fixed false, not derived from the table.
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
