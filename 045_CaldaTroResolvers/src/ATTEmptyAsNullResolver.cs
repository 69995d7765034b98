/*
 * Offers an exclusive choice of three string values; the third pairs "Compatibility" with
 * "Compatible". The property is not applicable to variables, SDT items or formula attributes. It
 * is hidden when the context's UserMode equals "0". No default value is supplied.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTEmptyAsNullResolver : ATTResourceResolverBase, IApplyResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// The two strings in each entry are the same except in the third entry, "Compatibility"
		/// versus "Compatible".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("Compatibility", "Compatible"),
		};

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			//Works for attribute and domains
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 
				|| TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0) 
			{
				return false;
			}

			// EmptyAsNull is not applicable to ATTFormula
			if (TypedCompare(propertyBag, "idATTISFORMULA", true) == 0) 
			{
				return false;
			}

			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// UserMode comes from the context rather than the bag; any other UserMode value leaves
			// the property visible.
			if (CompareFromContext(propertyBag, "UserMode", "0") == 0)
			{
				return false;
			}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Type and HAS_DOMAIN are listed alongside OBJ_TYPE and idATTISFORMULA, the two keys that
		/// IsApplicable reads.
		/// </summary>
		static string[] m_dependencies = new string[] { "Type", "HAS_DOMAIN", "OBJ_TYPE", "idATTISFORMULA" };
	}
}
