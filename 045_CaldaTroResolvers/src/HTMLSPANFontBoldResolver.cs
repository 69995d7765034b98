/*
 * Makes the FontBold property apply only when the context UserMode is Take; it declares no
 * default, no visibility rule and no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANFontBoldResolver : HTMLSPANResourceResolverBase, IApplyResolver
	{
    #region IApplyResolver Members

    public bool IsApplicable(IPropertyBag propertyBag)
    {
      if (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Take) == 0)
        return true;
      return false;
    }		public string[] GetDependencies() { return null; }
		#endregion
	}
}
