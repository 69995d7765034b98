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
		/// Sort rule for user-control lists and for list-style columns.
		/// </summary>
		[ResolversImplConnector("b356a8be-6ae1-4ab9-8e35-c8c488652683", typeof(IDefaultResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLControlSortDescriptionResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
		{
			static string[] m_dependencies = new string[] { "IsUserControlWithFixedValues", "IsUserControlWithDynamicValues", "DataSourceFrom", "ControlType", "EditAutocomplete", "isVariable" };

			#region IDefaultResolver Members

			/// <summary>
			/// Offers true as a default only when isVariable is true. Otherwise the value is
			/// assigned, as C# requires, but the false return marks it unused.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				if (this.TypedCompare(propertyBag, "isVariable", true) == 0)
				{
					value = true;
					return true;
				}
				value = true;
				return false;
			}
			#endregion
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

			#region IApplyResolver Members
			public bool IsApplicable(IPropertyBag propertyBag)
			{
				// Applicable for a fixed- or dynamic-values user control sourced from "Values",
				// "Attributes" or "DataProvider", or for ControlType 4 or 7. ControlType 2 also
				// qualifies; because && binds tighter, the EditAutocomplete test applies to it
				// alone.
				if((this.TypedCompare(propertyBag, "IsUserControlWithFixedValues",true) == 0 ||  this.TypedCompare(propertyBag, "IsUserControlWithDynamicValues",true) == 0) && (this.TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0 || this.TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 || this.TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") ==0) || (this.TypedCompare(propertyBag, "ControlType",4) == 0 || this.TypedCompare(propertyBag, "ControlType",7) == 0 || this.TypedCompare(propertyBag, "ControlType",2) == 0 && this.TypedCompare(propertyBag, "EditAutocomplete",0) != 0)){
					// Needed on every branch, so outside UserMode 1 this never applies.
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
