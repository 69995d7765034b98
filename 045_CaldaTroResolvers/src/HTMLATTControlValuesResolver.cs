/*
 * Decides whether the control-values property is shown, editable and applicable, working from
 * flags in the property bag and from the UserMode and FormType read from the context. An
 * enumerated attribute makes it read-only.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTControlValuesResolver : HTMLATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		#region Constants

		private static string[] m_dependencies = new string[] { "ControlType", "AttType", "IsUserControl", "IsUserControlWithFixedValues", "DataSourceFrom", "IsEnumerated" };

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "IsEnumerated", true) == 0)
			{
				return true;
			}

			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Experimental) != 0 || this.CompareFromContext(propertyBag, "FormType", FormType.Text) == 0)
			{
				return false;
			}

			// Two user-control rules follow: when IsUserControlWithFixedValues is false, any user
			// control hides it; when that flag is true, it shows only while DataSourceFrom is
			// Values.
			if (this.TypedCompare(propertyBag, "IsUserControlWithFixedValues", false) == 0)
			{
				if (this.TypedCompare(propertyBag, "IsUserControl", true) == 0)
				{
					return false;
				}
			}

			if (this.TypedCompare(propertyBag, "IsUserControlWithFixedValues", true) == 0)
			{
				if (this.TypedCompare(propertyBag, "DataSourceFrom", "Values") != 0)
				{
					return false;
				}
			}

			return true;
		}

		#endregion

		#region IApplyResolver members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// && binds tighter than ||, so this reads as (Combo, Listbox or Radio in Experimental
			// mode and not an IMAGE attribute) or IsUserControl. A user control is therefore
			// applicable in any mode; for example, Beginner mode with IsUserControl true still
			// returns true.
			if ((this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Combo) == 0 || 
				this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Listbox) == 0 || 
				this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Radio) == 0) && 
				(this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Experimental) == 0) &&
				this.TypedCompare(propertyBag, "AttType", (short)AttType.IMAGE) != 0 || 
				this.TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return true;
			}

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
