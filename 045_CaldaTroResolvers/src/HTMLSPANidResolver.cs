/*
 * Requires the id property to be present and non-empty, and makes it apply only in Expert mode;
 * the factory adds ControlNameValidResolver as a second validity check.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANidResolver : HTMLSPANResourceResolverBase, IValidResolver, IApplyResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null is checked first with Compare, then the empty string with TypedCompare; either
			// one gives false.
			if (this.Compare(propertyBag, value, null) == 0)
				return false;
			if (this.TypedCompare(propertyBag, value, "") == 0)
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
			return null;
		}
		#endregion
	}
}
