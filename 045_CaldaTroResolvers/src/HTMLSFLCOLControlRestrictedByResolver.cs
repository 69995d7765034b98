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
		/// Restriction rule for attribute-sourced lists of ControlType 4 or 7 and for ControlType 2
		/// with autocomplete or description input.
		/// </summary>
		[ResolversImplConnector("1785cec5-4315-41ff-9392-218061457139", typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLControlRestrictedByResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver, IResolver
		{
			static string[] m_dependencies = new string[] { "DataSourceFrom", "ControlType", "EditAutocomplete", "InputType" };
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
				// Same as the Where rule, except a dynamic-values user control does not qualify
				// through the attribute branch. && binds tighter than ||, so the EditAutocomplete
				// and InputType tests belong to the ControlType 2 branch.
				if(this.TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 && (this.TypedCompare(propertyBag, "ControlType",4) == 0 || this.TypedCompare(propertyBag, "ControlType",7) == 0) || this.TypedCompare(propertyBag, "ControlType",2) == 0 && (this.TypedCompare(propertyBag, "EditAutocomplete",0) != 0 || this.TypedCompare(propertyBag, "InputType",0) != 0)) {
					// Required for both branches, so outside UserMode 1 this never applies.
					if(this.TypedCompareFromContext(propertyBag,"UserMode", 1) == 0) {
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
