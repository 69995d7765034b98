/*
 * Offers three choices, Yes, GX and No, with Yes as the default. Names and values are mapped over
 * the same static table. The list is never filtered and no dependencies are declared.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLCOMMITMENTResolver : CaldaTro.Resolvers.CBLResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// The display texts read All files, All files except Data Views and No files, so GX sits
		/// between the two extremes. The default Yes selects All files.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("Yes", "All files"),
				new ValuesItem("GX", "All files except Data Views"),
				new ValuesItem("No", "No files")
			};
	
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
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
