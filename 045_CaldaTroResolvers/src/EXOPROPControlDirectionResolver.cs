/*
 * Describes the enum property GAMEXOProperties.ControlDirection, with two choices: 0 "Horizontal"
 * and 1 "Vertical". It applies only to non-user-controls of ControlType 1 with UserMode 1 and is
 * shown under the usual UserMode and FormType rule. Names and values are mapped through the base
 * helpers over m_values.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.ControlDirection", typeof(Enum))]
	internal sealed class EXOPROPControlDirectionResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The value is 1 on both paths; only the return flag changes. It is true when the
			// context's isVariable is true and false otherwise.
			if (this.TypedCompareFromContext(propertyBag, "isVariable", true) == 0)
			{
				value = 1;
				return true;
			}
			value = 1;
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "UserMode", 1) != 0 ||
				TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
			else
				return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (
				TypedCompare(propertyBag, "ControlType", 1) == 0 && 
				TypedCompare(propertyBag, "UserMode", 1) == 0 &&
				TypedCompare(propertyBag, "IsUserControl", false) == 0
				)
				return true;
			return false;

		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
            return m_values;
		}

		/// <summary>
		/// Because this field is static, its position after GetValues does not matter: it is set
		/// before any member reads it.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{ 
			new ValuesItem(0, "Horizontal"), 
			new ValuesItem(1, "Vertical") 
		};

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

		private static string[] m_dependencies = new string[] 
		{
			"UserMode",
			"ControlType",
			"IsUserControl"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
