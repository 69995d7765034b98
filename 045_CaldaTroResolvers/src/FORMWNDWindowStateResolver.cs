/*
 * Offers a fixed list of three window states, 0, 1 and 2, labelled Normal, Minimized and
 * Maximized. It converts names and values by passing that same table to the base GetValue and
 * GetName helpers. GetNonExclusiveValuesSupported is always false, and GetDependencies returns
 * null.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	   internal sealed class FORMWNDWindowStateResolver : FORMWNDResourceResolverBase, IValuesResolver
	   {
           #region IValuesResolver Members
           /// <summary>
           /// Each label includes its number and padding spaces, such as "Normal    (0)". Both
           /// conversion helpers receive these entries, so editing a label changes the names they
           /// work with.
           /// </summary>
           static ValuesItem[] m_values = new ValuesItem[] { 
                        new ValuesItem(0, "Normal    (0)"),
				                        new ValuesItem(1, "Minimized (1)"),
				                        new ValuesItem(2, "Maximized (2)")
			                        };
           /// <summary>
           /// The propertyBag argument is ignored. Every call returns the same static array
           /// instance.
           /// </summary>
           public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		   {
               return m_values;
		   }
           public object GetValueFromName(string name)
           {
               return base.GetValue(m_values, name);
           }
           public string GetNameFromValue(object value)
           {
               return base.GetName(m_values, value);
           }
           public bool GetNonExclusiveValuesSupported()
           {
               return false;
           }
           #endregion
           public string[] GetDependencies()
		   {
               return null;
		   }
	   }
}
