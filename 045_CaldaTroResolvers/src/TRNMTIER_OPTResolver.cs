/*
 * Offers No and Yes for one TRN property, with Yes as the default. Name and value conversion uses
 * the base class's GetValue and GetName over m_values, and only one value can be chosen.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Optimize for multi-tier execution: No or Yes, Yes by default as the TRN loader gives it.
	/// </summary>
	internal sealed class TRNMTIER_OPTResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Yes")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Spelled "Yes", as in m_values, not the upper-case YES of the commitment resolvers.
			value = "Yes";
			return true;
		}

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
