/*
 * Resolves the control-type property. It offers a fixed list of control kinds filtered through
 * IsValid and defaults to Edit. Both visibility and applicability depend on an Experimental
 * UserMode read from the context. GetValues, GetValueFromName and GetNameFromValue all work off
 * the same m_values table, so displayed names and stored values stay paired.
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
	internal sealed class HTMLATTControlTypeResolver : HTMLATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		#region Constants

		/// <summary>
		/// Name/value pairs offered to the user; GetValues filters them, while the name and value
		/// lookups search the whole table, including entries that GetValues drops.
		/// </summary>
		private static ValuesItem[] m_values = 
		{
			new ValuesItem(0, "Combo Box"),
			new ValuesItem(1, "Radio Button"),
			new ValuesItem(2, "Edit"),
			new ValuesItem(3, "Check Box"),
			new ValuesItem(4, "Dynamic Combo Box"),
			new ValuesItem(6, "List Box"),
			new ValuesItem(7, "Dynamic List Box"),
			new ValuesItem(20, "Image"),
		};

		private static string[] m_dependencies = new string[] { "AttID", "IsEnumerated", "IDEnumDefinedValues", "isVariable" };
		
		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Both branches yield Edit; only the return flag differs, and it is true just when
			// isVariable compares equal to true.
			if (this.TypedCompare(propertyBag, "isVariable", true) == 0)
			{
				value = (short)ControlType.Edit;
				return true;
			}
			else
			{
				value = (short)ControlType.Edit;
				return false;
			}
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden unless the context UserMode is Experimental, and hidden for Text forms even
			// in that mode.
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
			// Edit is rejected only while IsEnumerated is true; every other value passes, and so
			// does Edit on a non-enumerated attribute, so GetValues drops the Edit entry only for
			// enumerated attributes.
			if ((this.TypedCompare(propertyBag, value, (short)ControlType.Edit) == 0) && (this.TypedCompare(propertyBag, "IsEnumerated", true) == 0))
			{
				return false;
			}

			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Experimental) == 0)
			{
				return true;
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
