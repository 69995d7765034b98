/*
 * Makes the Internalname property apply only when the context UserMode is Take; it has no default,
 * validity or visibility rule and no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANInternalnameResolver : HTMLSPANResourceResolverBase, IApplyResolver
	{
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
      return null;
    }
		#endregion
	}
}
