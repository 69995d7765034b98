/*
 * Offers a fixed list of three string values, SecurityNone, SecurityLow and SecurityHigh, each
 * paired with display text. Names and values are mapped through the inherited GetValue and
 * GetName; no default or visibility rule is provided.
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
	internal sealed class TRNIntegratedSecurityLevelResolver : TRNResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The enumeration order is the array order, and the same static array comes back from
		/// every GetValues call.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("SecurityNone", "None"),
				new ValuesItem("SecurityLow", "Authentication"),
				new ValuesItem("SecurityHigh", "Authorization"),
			};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return this.GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return this.GetName(m_values, value); }

		/// <summary>
		/// Reports that non-exclusive values are not supported for this list.
		/// </summary>
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }

	}
}
