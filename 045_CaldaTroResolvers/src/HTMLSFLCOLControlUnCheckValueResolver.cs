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
		/// Unchecked-value rule for ControlType 3 columns, kept in step with the checked-value
		/// rule.
		/// </summary>
		[ResolversImplConnector("99ccd3d1-54a7-4aad-9e48-a9d1686ce0b4", typeof(IValidResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLControlUnCheckValueResolver : HTMLSFLCOLResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver, IResolver
		{
			static string[] m_dependencies = new string[] { "IDEnumDefinedValues", "ControlType", "IsUserControl", "IsEnumerated" };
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
			/// Empty and null are rejected only for ControlType 3 columns whose IsEnumerated is not
			/// true. For any other column every value passes.
			/// </summary>
			public bool IsValid(IPropertyBag propertyBag, object value)
			{
				if(this.TypedCompare(propertyBag, value,"") == 0 && this.TypedCompare(propertyBag, "ControlType",3) == 0 && this.TypedCompare(propertyBag, "IsEnumerated",true) != 0)
				{
					return false;
				}
				if(this.Compare(propertyBag, value, null) == 0 && this.TypedCompare(propertyBag, "ControlType",3) == 0 && this.TypedCompare(propertyBag, "IsEnumerated",true) != 0)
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
				// No UserMode test: ControlType 3 and not a user control are enough, matching the
				// checked-value rule.
				if(this.TypedCompare(propertyBag, "ControlType",3) == 0 && this.TypedCompare(propertyBag, "IsUserControl",false) == 0) {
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
