/*
 * Describes a property holding one of three capitalization modes. It supplies a default, decides
 * visibility from context values, limits applicability by control and attribute type, and maps
 * between stored values and display names through a fixed table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTAutoCapitalizationResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// Shared by GetValues and both lookups. The first argument of each item is the stored
		/// form, which is why the default is "FirstWord".
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("None", "None"),
			new ValuesItem("FirstWord", "First word"),
			new ValuesItem("EachWord", "First letter of each word"),
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "FirstWord";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden unless the context UserMode equals 1, and hidden for a Text form type even
			// then.
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || 
			    CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies only when ControlType is 2, the control is not a user control, and AttType
			// is 5, 13 or 8.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0 && TypedCompare(propertyBag, "IsUserControl", false) == 0)
			{
				if (TypedCompare(propertyBag, "AttType", 5) == 0 || 
				    TypedCompare(propertyBag, "AttType", 13) == 0 || 
				    TypedCompare(propertyBag, "AttType", 8) == 0)
				{
					return true;
				}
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
			"ControlType",
			"IsUserControl",
			"AttType"
		};
	}
}
