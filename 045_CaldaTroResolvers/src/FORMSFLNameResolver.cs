/*
 * Makes the Name property applicable only when the context's UserMode is Language, and declares no
 * default, visibility rule or dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLNameResolver : FORMSFLResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Name only applyable in the Language designer
			return 0 == TypedCompareFromContext(propertyBag, "UserMode", UserMode.Language);
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies() { return null; }
		#endregion
	}
}
