/*
 * Resolver for _moz_box_sizing that offers a fixed list of four choices: the empty entry, then
 * content-box, border-box and padding-box. It converts between name and value through the base
 * class helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
   internal sealed class GenericThemeStyle_moz_box_sizingResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
   {
      #region Values

      /// <summary>
      /// Names equal values, so GetValueFromName and GetNameFromValue search the same strings from
      /// either side. GetValues reports the entries in this order.
      /// </summary>
      static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("", ""),
            new ValuesItem(@"content-box", @"content-box"),
            new ValuesItem(@"border-box", @"border-box"),
            new ValuesItem(@"padding-box", @"padding-box"),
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
