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
		/// Field-specifier rules for lists whose DataSourceFrom is "DataProvider".
		/// </summary>
		[ResolversImplConnector("a659b845-21a6-4b50-9b57-63856cef400c", typeof(IValidResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLDPItemValuesFieldSpecifierResolver : HTMLSFLCOLResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver, IResolver
		{
			static string[] m_dependencies = new string[] { "DataSourceFrom", "IsUserControlWithDynamicValues", "ControlType" };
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
			/// Null is rejected first, then the empty string, so only a non-empty value is valid.
			/// </summary>
			public bool IsValid(IPropertyBag propertyBag, object value)
			{
				if(this.Compare(propertyBag, value, null) == 0)
				{
					return false;
				}
				if(this.TypedCompare(propertyBag, value,"") == 0)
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
				// Three nested tests must all pass: DataProvider source, a dynamic-values user
				// control or ControlType 4 or 7, and UserMode 1. Unlike the attribute-sourced
				// rules, ControlType 2 never qualifies here.
				if(this.TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") ==0){
					if(this.TypedCompare(propertyBag, "IsUserControlWithDynamicValues",true) == 0 || this.TypedCompare(propertyBag, "ControlType",4) == 0 || this.TypedCompare(propertyBag, "ControlType",7) == 0){
						if(this.TypedCompareFromContext(propertyBag,"UserMode", 1) == 0) {
						return true;
					}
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
