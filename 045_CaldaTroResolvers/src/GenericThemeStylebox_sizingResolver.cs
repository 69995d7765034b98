/*
 * Resolver for box_sizing offering four fixed choices: empty, inherit, border-box and content-box.
 * Lookups in both directions go through the base helpers over one static table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStylebox_sizingResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      /// <summary>
      /// Holds the same keywords as the _moz_box_sizing table without padding-box and with inherit
      /// added, and it puts content-box after border-box. GetValues returns them in this order.
      /// </summary>
      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"inherit", @"inherit"),
            new ValuesItem(@"border-box", @"border-box"),
            new ValuesItem(@"content-box", @"content-box"),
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
