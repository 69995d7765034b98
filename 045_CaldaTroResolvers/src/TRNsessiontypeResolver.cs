/*
 * Offers three string values, RO, RW and NONE, with display text, and defaults to "RW". Lookups go
 * through the inherited GetValue and GetName over the static table.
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
	internal sealed class TRNsessiontypeResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "RW" must stay equal to the stored value of the second entry, otherwise the default
			// would fall outside the list.
			value = "RW";
			return true;
		}

		/// <summary>
		/// The same static array is returned from every GetValues call, in this order.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("RO", "Read Only"),
				new ValuesItem("RW", "Read Write"),
				new ValuesItem("NONE", "None"),
			};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return this.GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return this.GetName(m_values, value); }

		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }

	}
}
