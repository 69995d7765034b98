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
		/// Item-count rule for ControlType 2 columns with autocomplete on.
		/// </summary>
		[ResolversImplConnector("a2f801a0-736c-4f37-b297-0c6473fa2aad", typeof(IDefaultResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLMaxItemsResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
		{
			static string[] m_dependencies = new string[] { "ControlType", "EditAutocomplete", "IsUserControl" };

			#region IDefaultResolver Members

			/// <summary>
			/// Always 5 and always reported as a usable default. isVariable is not consulted here.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value = 5;
				return true;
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
				// Same four conditions as FilterOperator and CaseSensitive; keep them in step so
				// these properties appear together.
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
