/*
 * Offers a fixed list of target release choices, defaulting to *CURRENT. Names map to values over
 * the same static table. Nothing is filtered and no dependencies are declared.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLTGTRLSResolver : CaldaTro.Resolvers.CBLResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Twenty-one entries: the symbolic *CURRENT and *PRV, then release codes ascending from
		/// V2R2M0 to V7R1M0. GetValues returns this table unchanged, so a release is selectable
		/// only if it has an entry here.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("*CURRENT", "Current"),
				new ValuesItem("*PRV", "Previous"),
				new ValuesItem("V2R2M0", "Version 2 Release 2 M0"),
				new ValuesItem("V2R3M0", "Version 2 Release 3 M0"),
				new ValuesItem("V3R0M0", "Version 3 Release 0 M5"),
				new ValuesItem("V3R1M0", "Version 3 Release 1 M0"),
				new ValuesItem("V3R2M0", "Version 3 Release 2 M0"),
				new ValuesItem("V3R4M0", "Version 3 Release 4 M0"),
				new ValuesItem("V3R6M0", "Version 3 Release 6 M0"),
				new ValuesItem("V3R7M0", "Version 3 Release 7 M0"),
				new ValuesItem("V4R1M0", "Version 4 Release 1 M0"),
				new ValuesItem("V4R2M0", "Version 4 Release 2 M0"),
				new ValuesItem("V4R3M0", "Version 4 Release 3 M0"),
				new ValuesItem("V4R4M0", "Version 4 Release 4 M0"),
				new ValuesItem("V4R5M0", "Version 4 Release 5 M0"),
				new ValuesItem("V5R1M0", "Version 5 Release 1 M0"),
				new ValuesItem("V5R2M0", "Version 5 Release 2 M0"),
				new ValuesItem("V5R3M0", "Version 5 Release 3 M0"),
				new ValuesItem("V5R4M0", "Version 5 Release 4 M0"),
				new ValuesItem("V6R1M0", "Version 6 Release 1 M0"),
				new ValuesItem("V7R1M0", "Version 7 Release 1 M0")
			};
	
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// *CURRENT is the first table entry, so the default is always one of the offered
			// values.
			value = "*CURRENT";
			return true;
		}

		#endregion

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
