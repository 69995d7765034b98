/*
 * Controls the collection serialization choice. Its default is idXmlCollectionWrapped, it applies
 * only when AttCollection is true, and it is limited to one of two codes held in a static table.
 * AttCollection is its single dependency and is read by the applicability check.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTLEVELidWRAPPEDCOLLECTIONResolver : SDTLEVELResourceResolverBase,
																IDefaultResolver,
																IApplyResolver,
																IValuesResolver
	{
		#region Implementation of IDefaultResolver

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idXmlCollectionWrapped";
			return true;
		}

		#endregion Implementation of IDefaultResolver

		#region Implementation of IApplyResolver

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Unlike the collection item name, which shows unless AttCollection is false, this
			// requires AttCollection to compare equal to true.
			if (TypedCompare(propertyBag, "AttCollection", true) == 0)
				return true;

			return false;
		}

		#endregion Implementation of IApplyResolver

		#region Static members

		/// <summary>
		/// SDTLEVELidXmlNameResolver applies the XML name only while this property equals the first
		/// code, which is also what GetDefaultValue returns.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("idXmlCollectionWrapped", "Wrapped"),
			new ValuesItem("idXmlCollectionSequence", "Sequence"),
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

		#endregion Implementation of IValuesResolver

		#region Implementation of IDependenciesResolver

		private static string[] m_dependencies = new string[] { "AttCollection" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion Implementation of IDependenciesResolver
	}
}
