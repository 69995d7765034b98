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
		/// Property rules for a grid column value list: read-only when enumerated, hidden outside
		/// UserMode 1 or on text forms.
		/// </summary>
		[ResolversImplConnector("B9555544-2EC6-4fe5-B21C-77125983CB54", typeof(IReadOnlyResolver), typeof(IVisibleResolver))]
		internal sealed class HTMLSFLCOLControlValuesResolver : HTMLSFLCOLResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver, IResolver
		{
			/// <summary>
			/// Bag properties compared below. UserMode and FormType are read from the context and
			/// do not appear in this list.
			/// </summary>
			static string[] m_dependencies = new string[] { "ControlType", "AttType", "IsUserControl", "IsUserControlWithFixedValues", "DataSourceFrom", "IsEnumerated" };
			#region IReadOnlyResolver Members
			public bool IsReadOnly(IPropertyBag propertyBag)
			{
				// Read-only exactly when IsEnumerated compares equal to true. Any other value
				// leaves the list editable.
				if (this.TypedCompare(propertyBag, "IsEnumerated", true) == 0)
				{
					return true;
				}
				// <summary>Default value false</summary>
				return false;
			}
			#endregion


			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				if (this.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || this.CompareFromContext(propertyBag, "FormType", "Text") == 0)
				{
					return false;
				}
				// A user control hides this unless it has fixed values.
				if (this.TypedCompare(propertyBag, "IsUserControlWithFixedValues", false) == 0 && this.TypedCompare(propertyBag, "IsUserControl", true) == 0)
				{
					return false;
				}
				// With fixed values, DataSourceFrom must also be "Values" for the list to stay
				// visible.
				if (this.TypedCompare(propertyBag, "IsUserControlWithFixedValues", true) == 0 && this.TypedCompare(propertyBag, "DataSourceFrom", "Values") != 0)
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
				// && binds tighter than ||, so IsUserControl true alone makes this applicable,
				// whatever UserMode, ControlType or AttType hold. Otherwise it needs ControlType
				// 0, 6 or 1, UserMode 1 and AttType other than 7.
				if((this.TypedCompare(propertyBag, "ControlType",0) == 0 || this.TypedCompare(propertyBag, "ControlType",6) == 0 || this.TypedCompare(propertyBag, "ControlType",1) == 0) && this.TypedCompareFromContext(propertyBag,"UserMode", 1) == 0 && this.TypedCompare(propertyBag, "AttType",7) != 0 || this.TypedCompare(propertyBag, "IsUserControl",true) == 0) {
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
