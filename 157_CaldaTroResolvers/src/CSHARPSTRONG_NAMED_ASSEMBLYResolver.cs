/*
 * Yes/No strong-name setting stored as uppercase codes, defaulting to "NO". Both conversions hand
 * one static table to the base helpers, and no dependencies are declared.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPSTRONG_NAMED_ASSEMBLYResolver : CSHARPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "NO";
			return true;
		}
		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// "NO" is the code CSHARPASSEMBLY_VERSIONResolver tests for, so with the default left in
		/// place that resolver's TypedCompare check is the one that hides the assembly version.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem ("NO","No"),
			new ValuesItem ("YES","Yes")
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
