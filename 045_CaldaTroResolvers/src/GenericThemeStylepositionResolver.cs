/*
 * Resolver for position offering six fixed choices: empty, static, relative, absolute, fixed and
 * inherit. The base helpers do lookups in both directions over one static table, and no
 * dependencies are declared.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStylepositionResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      /// <summary>
      /// inherit comes last here, but in the box_sizing and visibility tables it comes first after
      /// the empty pair. GetValues keeps this order.
      /// </summary>
      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"static", @"static"),
            new ValuesItem(@"relative", @"relative"),
            new ValuesItem(@"absolute", @"absolute"),
            new ValuesItem(@"fixed", @"fixed"),
            new ValuesItem(@"inherit", @"inherit"),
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
