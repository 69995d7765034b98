/*
 * Selects the target mobile platform from two fixed codes, PPC2005 and PHONE2005, with PPC2005 as
 * the default. The list reads no other property.
 */
using System.Collections.Generic;

using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFMOBILE_VERSIONResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "PPC2005";
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// The codes are the stored values and the descriptive texts are the labels.
		/// GetValueFromName and GetNameFromValue map between the two.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("PPC2005", "Windows mobile Pocket PC"),
			new ValuesItem("PHONE2005", "Windows mobile Smartphone"),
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

		#region IDependentResolver Members

		/// <summary>
		/// Returns null because neither the default nor the list depends on another property.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
