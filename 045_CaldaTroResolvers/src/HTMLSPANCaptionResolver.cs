/*
 * Keeps the Caption property hidden and refuses an empty or null caption only in Expert mode; in
 * any other mode every value passes.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANCaptionResolver : HTMLSPANResourceResolverBase, IValidResolver, IVisibleResolver
	{
		static string[] m_dependencies = { "Event", "CaptionExpression" };

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The empty-string test uses TypedCompare and the null test uses Compare, so both a
			// blank and a missing caption fail when UserMode is Expert.
			if ((this.TypedCompare(propertyBag, value, "") == 0) && (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Expert) == 0))
				return false;
			else if ((this.Compare(propertyBag, value, null) == 0) && (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Expert) == 0))
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
