/*
 * Lists four file naming conventions for one property, with the default convention preselected.
 * Names map to values over the same static table. The list is never filtered and no dependencies
 * are declared.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLDDS_FILE_NAME_CONVENTIONResolver : CaldaTro.Resolvers.CBLResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Values are long identifiers, while the display texts show the resulting pattern. For
		/// example, the PREFIX entry reads D&lt;ObjectName&gt; and WITHOUTFIRSTLETTER reads
		/// D&lt;ObjectNameWithoutFirstLetter&gt;.
		/// </summary>
		static ValuesItem[] m_values= new ValuesItem[]
			{
				new ValuesItem("DDS_FILE_NAME_CONVENTION_DEFAULT", "Default"),
				new ValuesItem("DDS_FILE_NAME_CONVENTION_PREFIX", "D<ObjectName>"),
				new ValuesItem("DDS_FILE_NAME_CONVENTION_SUBFIX", "<ObjectName>D"),
				new ValuesItem("DDS_FILE_NAME_CONVENTION_WITHOUTFIRSTLETTER", "D<ObjectNameWithoutFirstLetter>")
			};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This is exactly the first entry's value, so the default maps to the text Default.
			value = "DDS_FILE_NAME_CONVENTION_DEFAULT";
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
