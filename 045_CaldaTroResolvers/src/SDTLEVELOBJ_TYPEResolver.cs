/*
 * Fixes the SDTLEVEL object type: its default is id_OTYPE_ATT, and it is always read-only and
 * never visible. Four fixed codes are offered through the values interface. Name and value lookups
 * go through the base class helpers over the same static table, and only one value may be chosen
 * at a time.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTLEVELOBJ_TYPEResolver : SDTLEVELResourceResolverBase, 
													 IDefaultResolver, 
													 IReadOnlyResolver, 
													 IVisibleResolver, 
													 IValuesResolver
	{
		#region Implementation of IDefaultResolver

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "id_OTYPE_ATT";
			return true;
		}

		#endregion Implementation of IDefaultResolver

		#region Implementation of IReadOnlyResolver

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion Implementation of IReadOnlyResolver

		#region Implementation of IVisibleResolver

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion Implementation of IVisibleResolver

		#region Static members

		/// <summary>
		/// Each item pairs the stored code with its display text. Other resolvers compare OBJ_TYPE
		/// against the ATT and SDT codes, so renaming a code here breaks those checks.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("id_OTYPE_ATT", "Attribute"),
			new ValuesItem("id_OTYPE_VAR", "Variable"),
			new ValuesItem("id_OTYPE_DOM", "Domain"),
			new ValuesItem("id_OTYPE_SDT", "SDTItem"),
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

		#region Implementation of IDependenciesResolver

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion Implementation of IDependenciesResolver

		#endregion Implementation of IValuesResolver
	}
}
