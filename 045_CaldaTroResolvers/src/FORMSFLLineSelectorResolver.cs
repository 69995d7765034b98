/*
 * Makes the LineSelector property applicable only when the context's UserMode is Naming, and
 * declares no default, visibility rule or dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLLineSelectorResolver : FORMSFLResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// LineSelector only applyable in the Naming designer
			return 0 == TypedCompareFromContext(propertyBag, "UserMode", UserMode.Naming);
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies() { return null; }
		#endregion
	}
}
