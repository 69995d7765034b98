using System;
using System.Collections;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTOBJ_TYPEResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Codes stored in OBJ_TYPE, each paired with a display name. Other resolvers compare
		/// against these code strings, so renaming one breaks them.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("id_OTYPE_ATT", "Attribute"),
			new ValuesItem("id_OTYPE_VAR", "Variable"),
			new ValuesItem("id_OTYPE_DOM", "Domain"),
			new ValuesItem("id_OTYPE_SDT", "SDTItem"),
		};

		#region IDefaultResolver Members

		/// <summary>
		/// New fields default to attributes, the only type for which ATTFormulaResolver reports the
		/// formula as applicable.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "id_OTYPE_ATT";

			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		/// <summary>
		/// Return true if the value of the property must never be changed, otherwise return false.
		/// </summary>
		/// <param name="propertyBag">Property bag </param>
		/// <returns>True if the value of the property must never be changed.</returns>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// Return true if the property is visible, otherwise it returns false
		/// </summary>
		/// <param name="propertyBag">Property bag </param>
		/// <returns>A bool that indicates wether the property is visible</returns>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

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

		/// <summary>
		/// Exactly one type per field; combined values are not allowed.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
