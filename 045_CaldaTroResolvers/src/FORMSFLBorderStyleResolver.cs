/*
 * Describes the border style property as a closed list of three numeric choices: None, Single and
 * 3D. Single is the default. The property is hidden when FormType is Text or in the Language
 * designer. Conversions between names and values go through the base helpers over the one static
 * list.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLBorderStyleResolver : FORMSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // 1 is the value paired with Single in m_values.
            value = 1; //previously single
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// One matching case is enough to hide it, so in Language mode it is hidden whatever
			// the FormType.
			return !(0 == TypedCompare(propertyBag, "FormType", "Text") || // Not applyable when in a table
					0 == TypedCompareFromContext(propertyBag, "UserMode", UserMode.Language)); // Not applyable when in the table and in LD
		}
		#endregion

		#region IValuesResolver Members
		static ValuesItem[] m_values = new ValuesItem[]{
						new ValuesItem(0, "None"),
						new ValuesItem(1, "Single"),
						new ValuesItem(2, "3D")};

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

		/// <summary>
		/// False means that only one entry of m_values can be chosen at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion
		#region IResolver Members
		static string[] m_dependencies = new string[] {"FormType"};
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
}
