/*
 * Offers three fixed codes for the SDTLEVEL XML null serialization setting, one choice at a time.
 * It has no default or dependencies of its own; the factory registers
 * XmlNullSerializationDefaultResolver for the default.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTLEVELidXmlIncludeResolver : SDTLEVELResourceResolverBase,
														 IValuesResolver
	{
		#region Static members

		/// <summary>
		/// Lookups by name or by value both scan this table through the base class GetValue and
		/// GetName helpers.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("idXmlIncludeAlways", "Empty Tag"),
			new ValuesItem("idXmlIncludeNotNull", "No Tag"),
			new ValuesItem("idXmlIncludeAsNil", "Nil Tag"),
		};

		#endregion Static members

		#region Implementation of IValuesResolver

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

		#endregion Implementation of IValuesResolver
	}
}
