/*
 * Makes FontUnderline apply only in Take mode and hides it while FontStrikethru is set, so
 * FontStrikethru is its one declared dependency.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANFontUnderlineResolver : HTMLSPANResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		static string[] m_dependencies = { "FontStrikethru" };

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The bag value is compared with the integer 1, so the property is hidden only when
			// FontStrikethru matches 1 under TypedCompare.
			if (this.TypedCompare(propertyBag, "FontStrikethru", 1) == 0)
				return false;
			return true;
		}

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Take) == 0)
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
