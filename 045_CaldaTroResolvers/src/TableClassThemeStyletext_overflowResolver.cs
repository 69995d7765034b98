/*
 * Offers the text-overflow keywords clip and ellipsis, plus an item whose name and value are both
 * empty, as the values of a theme style property. GetValues returns the static table as it is.
 * Both lookup directions pass that same table to the base helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TableClassThemeStyletext_overflowResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The declared size 3 must equal the item count in the initializer.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[3]
													{
													  new ValuesItem(""               ,""),
													  new ValuesItem("clip"           ,"clip"),
													  new ValuesItem("ellipsis"       ,"ellipsis")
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
