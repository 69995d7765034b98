/*
 * Resolver for visibility offering five fixed choices (empty, inherit, visible, hidden and
 * collapse), converted between name and value by the inherited helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStylevisibilityResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"inherit", @"inherit"),
            new ValuesItem(@"visible", @"visible"),
            new ValuesItem(@"hidden", @"hidden"),
            new ValuesItem(@"collapse", @"collapse"),
         };

      /// <summary>
      /// Does not read propertyBag, and the same static array comes back every time, so the list
      /// cannot vary per property bag.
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
      /// Always false, with no state consulted.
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
