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
		/// Description-list rules for attribute-sourced lists and for ControlType 2 columns with
		/// description input.
		/// </summary>
		[ResolversImplConnector("0c8f1f1d-35e4-47c8-bb26-8d1f725788e0", typeof(IValidResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLControlItemDescriptionResolver : HTMLSFLCOLResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver, IResolver
		{
			static string[] m_dependencies = new string[] { "DataSourceFrom", "ControlType", "IsUserControlWithDynamicValues", "InputType" };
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
				// Like the item values rule, except ControlType 2 qualifies only when InputType is
				// not 0. EditAutocomplete alone does not make it applicable.
				if((this.TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 && (this.TypedCompare(propertyBag, "ControlType",4) == 0 || this.TypedCompare(propertyBag, "ControlType",7) == 0 || this.TypedCompare(propertyBag, "IsUserControlWithDynamicValues",true) == 0)) || this.TypedCompare(propertyBag, "ControlType",2) == 0 && this.TypedCompare(propertyBag, "InputType",0) != 0){
					// Required for both branches, so outside UserMode 1 this never applies.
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
