/*
 * Resolves idTRN_Type as Container or Object and defaults to Container. It is shown only when
 * idISBCEJB does not equal false and Generator is "-1", "11" or "12".
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class PRCidTRN_TypeResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Container is the value PRCidTRN_AttributeResolver needs before it shows the
			// transaction attribute. Since both resolvers share the first two visibility tests,
			// with this default that property is shown wherever this one is.
			value = "idTRN_Type_CONTAINER";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idISBCEJB", false) == 0)
				return false;
			if (CompareFromContext(propertyBag, "Generator", "-1") != 0 &&
				CompareFromContext(propertyBag, "Generator", "11") != 0 &&
				CompareFromContext(propertyBag, "Generator", "12") != 0)
				return false;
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
			return m_dependencies;
		}

		private static ValuesItem[] m_values =
		{
			new ValuesItem("idTRN_Type_CONTAINER", "Container"),
			new ValuesItem("idTRN_Type_BEAN", "Object"),
		};
		/// <summary>
		/// idISBCEJB is the only bag property IsVisible reads.
		/// </summary>
		private static string[] m_dependencies =
		{
			"idISBCEJB"
		};
	}
}
