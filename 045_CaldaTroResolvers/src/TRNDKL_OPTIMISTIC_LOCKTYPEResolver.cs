/*
 * Offers a closed list of two int values for a hidden property and picks 1 as the default.
 * Name-to-value and value-to-name lookups go through the base class helpers GetValue and GetName,
 * and both use the same static table.
 */
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Common.Classes;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNDKL_OPTIMISTIC_LOCKTYPEResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// The default is the boxed int 1, which matches the first table entry ("Check updated
		/// tables only"); if it did not match an entry, it would fall outside the list.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		/// <summary>
		/// One static array is shared by every instance and returned as is from GetValues, so its
		/// order is the order of the list.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem(1, "Check updated tables only"),
				new ValuesItem(2, "Check all accessed tables"),
			};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return this.GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return this.GetName(m_values, value); }

		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }

	}
}
