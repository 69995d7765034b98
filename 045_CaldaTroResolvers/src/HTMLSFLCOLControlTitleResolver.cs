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
		/// Title rule for ControlType 3 and 1 columns.
		/// </summary>
		[ResolversImplConnector("d8239cca-c96c-4383-8bd9-d2926971969e", typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLControlTitleResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver, IResolver
		{
			static string[] m_dependencies = new string[] { "ControlType", "IsUserControl" };
			#region IVisibleResolver Members
			public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
			{
				if (this.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || this.CompareFromContext(propertyBag, "FormType", "Text") == 0)
				{
					return false;
				}
				// User controls hide the title even when IsApplicable returns true, since
				// IsApplicable does not test IsUserControl.
				if (this.TypedCompare(propertyBag, "IsUserControl", true) == 0)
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
				// ControlType 3 or 1 qualifies, and only in UserMode 1.
				if(this.TypedCompare(propertyBag, "ControlType",3) == 0 || this.TypedCompare(propertyBag, "ControlType",1) == 0) {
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
