/*
 * Describes a three-choice property drawn from a fixed table. It is hidden when the context
 * UserMode equals 0 and applies only outside the listed context object types and formula
 * attributes.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTEmptyAsNullResolver : HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// Shared by GetValues and the two lookups. The third entry's stored string and display
		/// text differ, while the first two match.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("Compatibility", "Compatible"),
		};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// All three context checks must differ: OBJ_TYPE is neither id_OTYPE_VAR nor
			// id_OTYPE_SDT, and idATTISFORMULA is not true. Any single match makes the property
			// inapplicable.
			if (TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 && 
			    TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0 && 
			    TypedCompareFromContext(propertyBag, "idATTISFORMULA", true) != 0)
			{
				return true;
			}

			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"Type",
			"HAS_DOMAIN"
		};
	}
}
