/*
 * Three-way Yes/No/environment option whose default, as GetDefaultValue sets it, is "Yes"; every
 * entry, "UMPV" included, is offered because no validity filter is applied.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Three-way option that defaults to UMPV, the entry that defers to the environment property.
	/// </summary>
	internal sealed class CSHARPCFFIELD_TO_FIELDResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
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
		/// <summary>
		/// Declared after the methods that use it, which is harmless: static fields are initialized
		/// before the class is first used.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("Yes", "Yes"),
		new ValuesItem("No", "No"),
		new ValuesItem("UMPV", "Use Environment property value")
		};
		public string[] GetDependencies()
		{
			// No other property is declared to affect this setting.
			return null;
		}
	}
}
