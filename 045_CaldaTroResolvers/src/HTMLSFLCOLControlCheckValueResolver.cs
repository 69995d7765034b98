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
		/// Checked-value rule for ControlType 3 columns that are not user controls.
		/// </summary>
		[ResolversImplConnector("3ef1fb09-483d-487b-96a7-e727b8d58d20", typeof(IValidResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLControlCheckValueResolver : HTMLSFLCOLResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver, IResolver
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
			/// true. For any other column every value passes, empty included.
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
				// No UserMode test here, so applicability depends only on ControlType 3 and not
				// being a user control. IsVisible still requires UserMode 1.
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
