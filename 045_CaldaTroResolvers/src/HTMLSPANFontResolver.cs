/*
 * Governs the composite Font property: hidden for formula text and formula varchar attributes,
 * applicable only in Expert mode, with a dependency on AttID.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANFontResolver : HTMLSPANResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		static string[] m_dependencies = { "AttID" };

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Unlike the Fill and color resolvers, Numeric and Text attribute types leave Font
			// visible, and only the two formula types hide it.
			if (this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.FormulaText) == 0)
				return false;
			if (this.TypedCompareFromContext(propertyBag, "AttType", GxAttType.FormulaVarchar) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Expert) == 0)
				return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
