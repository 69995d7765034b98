/*
 * Offers two isolation levels, Read Committed ("CR") and Read Uncommitted ("UR"), and defaults to
 * "CR". The list is returned unfiltered, and name lookups use the base helpers over it.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFISOLATION_LEVELResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Each entry pairs a stored code with its shown label. The default returned below is one
		/// of these codes, not a label.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("CR", "Read Committed"),
				new ValuesItem("UR", "Read Uncommitted")
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "CR";
			return true;
		}

		#region IValuesResolver Members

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
