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
		/// Case rule for ControlType 2 columns with autocomplete on.
		/// </summary>
		[ResolversImplConnector("342a1f1b-8cbf-4c50-b6b2-6c688e2bb565", typeof(IDefaultResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLCaseSensitiveResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
		{
			static string[] m_dependencies = new string[] { "ControlType", "EditAutocomplete", "IsUserControl", "isVariable" };

			#region IDefaultResolver Members

			/// <summary>
			/// Offers false as a default only when isVariable is true. Otherwise the value is
			/// assigned, as C# requires, but the false return marks it unused.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				if (this.TypedCompare(propertyBag, "isVariable", true) == 0)
				{
					value = false;
					return true;
				}
				value = false;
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
				// Same four conditions as FilterOperator and MaxItems: ControlType 2,
				// EditAutocomplete not 0, UserMode 1, not a user control.
				if(this.TypedCompare(propertyBag, "ControlType",2) == 0 && this.TypedCompare(propertyBag, "EditAutocomplete",0) != 0 && this.TypedCompareFromContext(propertyBag,"UserMode", 1) == 0 && this.TypedCompare(propertyBag, "IsUserControl",false) == 0) {
					return true;}
				// <summary> Default value False </summary>
				return false;
			}
			#endregion
			#region IResolver Members
			public string[] GetDependencies() { return m_dependencies; }
			#endregion
		}

}
