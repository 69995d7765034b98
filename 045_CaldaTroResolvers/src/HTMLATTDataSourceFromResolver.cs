/*
 * Resolves where a control's values come from: fixed Values, Attributes, or a DataProvider.
 * IsValid judges each choice from the control type and the user-control flags, and GetValues
 * offers only the choices IsValid accepts. GetDefaultValue picks Attributes for dynamic combo and
 * list boxes and Values otherwise. Visibility and applicability also require an Experimental
 * UserMode from the context.
 */
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTDataSourceFromResolver : HTMLATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		#region Constants

		/// <summary>
		/// The stored values are the strings that the other resolvers compare DataSourceFrom
		/// against, such as Values and DataProvider; only the display name of the last entry
		/// differs from its value.
		/// </summary>
		private static ValuesItem[] m_values = 
		{
			new ValuesItem("Values", "Values"),
			new ValuesItem("Attributes", "Attributes"),
			new ValuesItem("DataProvider", "Data Provider"),
		};

		private static string[] m_dependencies = new string[] { "IsUserControlWithFixedValues", "IsUserControlWithDynamicValues", "ControlType" };

		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Dynamic combo and list boxes default to Attributes with a true flag; every other
			// control gets Values with a false flag.
			if ((this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicCombo) == 0) || (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicListbox) == 0))
			{
				value = "Attributes";
				return true;
			}
			else
			{
				value = "Values"; // Values
				return false;
			}
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Experimental) != 0 || this.CompareFromContext(propertyBag, "FormType", FormType.Text) == 0)
			{
				return false;
			}

			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null and empty strings are rejected before the per-choice rules run.
			if (this.Compare(propertyBag, value, null) == 0)
			{
				return false;
			}

			if (this.TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}

			// Attributes, and DataProvider below, pass for dynamic combo or list boxes, or
			// whenever IsUserControlWithDynamicValues is not false. Example: a plain Combo with
			// that flag false gets false here.
			if (this.TypedCompare(propertyBag, value, "Attributes") == 0)
			{
				if (this.TypedCompare(propertyBag, "IsUserControlWithDynamicValues", false) == 0)
				{
					if (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicCombo) != 0)
					{
						if (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicListbox) != 0)
						{
							return false;
						}
					}
				}
			}

			if (this.TypedCompare(propertyBag, value, "DataProvider") == 0)
			{
				if (this.TypedCompare(propertyBag, "IsUserControlWithDynamicValues", false) == 0)
				{
					if (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicCombo) != 0)
					{
						if (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicListbox) != 0)
						{
							return false;
						}
					}
				}
			}

			if (this.TypedCompare(propertyBag, value, "Values") == 0)
			{
				// Values is refused for dynamic controls and whenever IsUserControlWithFixedValues
				// is false. Example: with ControlType DynamicCombo, GetValues keeps only
				// Attributes and Data Provider.
				if ((this.TypedCompare(propertyBag, "IsUserControlWithFixedValues", false) == 0) ||

					(this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicCombo) == 0) ||

					(this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicListbox) == 0))
				
				{
					return false;
				}
			}

			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Any one of the four conditions qualifies, but Experimental mode is required as well;
			// for example, IsUserControlWithFixedValues true in Beginner mode returns false.
			if (
				(this.TypedCompare(propertyBag, "IsUserControlWithFixedValues", true) == 0) || 
				
				(this.TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0) ||

				(this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicCombo) == 0) ||

				(this.TypedCompare(propertyBag, "ControlType", (short)ControlType.DynamicListbox) == 0)
				)
			{
				if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Experimental) == 0)
				{
					return true;
				}
			}

			return false;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, v => this.IsValid(propertyBag, v.Value));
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
