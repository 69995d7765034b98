/*
 * Resolves the input-type property, choosing between Values and Descriptions. The list is offered
 * unfiltered and the default is ConditionValues. The property is shown in Experimental mode on
 * non-Text forms. It applies only to Edit controls that are neither formula attributes nor user
 * controls.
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
	internal sealed class HTMLATTInputTypeResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		#region Constants

		/// <summary>
		/// GetValues returns this whole array, and the name/value lookups search the same array.
		/// </summary>
		private static ValuesItem[] m_values = 
		{
			new ValuesItem(0, "Values"),
			new ValuesItem(1, "Descriptions"),
		};

		private static string[] m_dependencies = new string[] { "AttID", "ControlType", "IsUserControl", "isVariable" };
		
		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The out value is ConditionValues in both branches; the return flag is true only when
			// isVariable is true.
			if (this.TypedCompare(propertyBag, "isVariable", true) == 0)
			{
				value = (short)InputTypeGX.ConditionValues;
				return true;
			}
			else
			{
				value = (short)InputTypeGX.ConditionValues;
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

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// All four tests must hold. idATTISFORMULA is read from the context rather than the
			// bag, and any result other than equal to true passes, so only a context flag equal to
			// true excludes the control.
			if (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Edit) == 0 &&
				this.TypedCompareFromContext(propertyBag, "idATTISFORMULA", true) != 0 && 
				this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Experimental) == 0 &&
				this.TypedCompare(propertyBag, "IsUserControl", false) == 0)
			{
				return true;
			}

			return false;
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
