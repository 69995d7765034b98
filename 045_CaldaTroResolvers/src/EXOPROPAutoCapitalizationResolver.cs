/*
 * Describes the string property GAMEXOProperties.AutoCapitalization, a single choice among three
 * fixed values that defaults to "FirstWord". Visibility depends on UserMode and FormType. It
 * applies to a non-user-control of ControlType 2 whose AttType, read through
 * TypedCompareFromContext, is 5, 13 or 8. Stored values and display names are mapped to each other
 * by the base GetValue and GetName helpers over the static m_values table.
 */
using System.Collections.Generic;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.AutoCapitalization", typeof(string))]
	internal sealed class EXOPROPAutoCapitalizationResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Equals the value of the "First word" entry in m_values.
			value = "FirstWord";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "UserMode", 1) != 0 ||
				TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
			else
				return true;
		}

		#endregion

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both tests must pass before AttType is looked at, so a user control with ControlType
			// 2 is never applicable.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0 && TypedCompare(propertyBag, "IsUserControl", false) == 0)
			{
				if ((TypedCompareFromContext(propertyBag, "AttType", 5) == 0) ||
					(TypedCompareFromContext(propertyBag, "AttType", 13) == 0) ||
					(TypedCompareFromContext(propertyBag, "AttType", 8) == 0))
				{
					return true;
				}
			}
			return false;
		}
		
		private static ValuesItem[] m_values = new ValuesItem[] 
		{ 
			new ValuesItem("None", "None"), 
			new ValuesItem("FirstWord", "First word"), 
			new ValuesItem("EachWord", "First letter of each word") 
		};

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
		/// Reports that non-exclusive values are not supported for this property.
		/// </summary>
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
