/*
 * Two-choice activation setting, No by default, with a fixed list and no dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Simple input panel activation: No or Auto, No by default as the CSHARPCF loader gives it.
	/// </summary>
	internal sealed class CSHARPCFSIP_ACTIVATIONResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Values are mixed case, "No" and "Auto", unlike the upper-case values of the OK button
		/// setting, so the default string in GetDefaultValue is written in the same casing.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("No", "No"),
			new ValuesItem("Auto", "Auto")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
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
			// No other property is listed as affecting this one.
			return null;
		}
	}
}
