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
		/// Value-list rules for attribute-sourced lists and for ControlType 2 columns using
		/// autocomplete or description input.
		/// </summary>
		[ResolversImplConnector("4e07af77-fe5e-44f3-a463-b76ab11f3b37", typeof(IValidResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLControlItemValuesResolver : HTMLSFLCOLResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver, IResolver
		{
			static string[] m_dependencies = new string[] { "DataSourceFrom", "IsUserControlWithDynamicValues", "ControlType", "EditAutocomplete", "InputType" };
			#region IVisibleResolver Members
			public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
			{
				if (this.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || this.CompareFromContext(propertyBag, "FormType", "Text") == 0)
				{
					return false;
				}
				// <summary>Default value true</summary>
				return true;
			}
			#endregion
			#region IValidResolver Members
			/// <summary>
			/// Rejects null. Any other value, including an empty string, is valid.
			/// </summary>
			public bool IsValid(IPropertyBag propertyBag, object value)
			{
				if(this.Compare(propertyBag, value, null) == 0)
				{
					return false;
				}
				if(this.Compare(propertyBag, value, null) == 0)
				{
					return false;
				}
				// <summary>Default value True</summary>
				return true;
			}
			#endregion

			#region IApplyResolver Members
			public bool IsApplicable(IPropertyBag propertyBag)
			{
				// && binds tighter than ||. The first branch needs DataSourceFrom "Attributes"
				// plus a dynamic-values user control or ControlType 4 or 7. The second needs
				// ControlType 2 with EditAutocomplete or InputType other than 0.
				if((this.TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 && (this.TypedCompare(propertyBag, "IsUserControlWithDynamicValues",true) == 0 || this.TypedCompare(propertyBag, "ControlType",4) == 0 || this.TypedCompare(propertyBag, "ControlType",7) == 0)) || this.TypedCompare(propertyBag, "ControlType",2) == 0 && (this.TypedCompare(propertyBag, "EditAutocomplete",0) != 0 || this.TypedCompare(propertyBag, "InputType",0) != 0)){
					// Tested after either branch matches, so outside UserMode 1 this is never
					// applicable.
					if(this.TypedCompareFromContext(propertyBag,"UserMode", 1) == 0) {
						return true;
					}
				}
				// <summary>Default value False</summary>
				return false;
			}
			#endregion
			#region IResolver Members
			public string[] GetDependencies() { return m_dependencies; }
			#endregion
		}

}
