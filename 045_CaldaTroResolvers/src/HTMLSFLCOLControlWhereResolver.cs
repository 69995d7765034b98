namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using Jalnora.Common.Helpers.Types;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Common.Framework.Commands;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Descriptors;
	using Jalnora.Architecture.Common.Framework.Commands;
	using Jalnora.Common.Framework.Selection;
		/// <summary>
		/// Filter-condition rule for attribute-sourced lists and for ControlType 2 with
		/// autocomplete or description input.
		/// </summary>
		[ResolversImplConnector("7708fb55-7530-4d65-acca-49fc44d6732d", typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLControlWhereResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver, IResolver
		{
			static string[] m_dependencies = new string[] { "AttID", "GxObjClass", "ControlType", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl" };
			#region IVisibleResolver Members
			public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
			{
				if (this.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || this.CompareFromContext(propertyBag, "FormType", "Text") == 0)
				{
					return false;
				}
				// User controls hide this unless they have dynamic values.
				if (this.TypedCompare(propertyBag, "IsUserControlWithDynamicValues", false) == 0 && this.TypedCompare(propertyBag, "IsUserControl", true) == 0)
				{
					return false;
				}
				// <summary>Default value true</summary>
				return true;
			}
			#endregion

			#region IApplyResolver Members
			public bool IsApplicable(IPropertyBag propertyBag)
			{
				// UserMode 1 is tested first and gates both branches.
				if(this.TypedCompareFromContext(propertyBag,"UserMode", 1) == 0){
					// && binds tighter than ||. One branch is an "Attributes" source with
					// ControlType 4, 7 or a dynamic-values user control; the other is ControlType
					// 2 with EditAutocomplete or InputType not 0.
					if((this.TypedCompare(propertyBag, "ControlType",4) == 0 || this.TypedCompare(propertyBag, "ControlType",7) == 0 || this.TypedCompare(propertyBag, "IsUserControlWithDynamicValues",true) == 0) && this.TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 || this.TypedCompare(propertyBag, "ControlType",2) == 0 && (this.TypedCompare(propertyBag, "EditAutocomplete",0) != 0 || this.TypedCompare(propertyBag, "InputType",0) != 0)) {
						return true;
					}
				}
				// <summary> Default value False </summary>
				return false;
			}
			#endregion
			#region IResolver Members
			public string[] GetDependencies() { return m_dependencies; }
			#endregion
		}

}
