/*
 * Makes the Columns property applicable in every UserMode except Naming, and declares no default,
 * visibility rule or dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLColumnsResolver : FORMSFLResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Columns not applyable in the Naming designer
			return 0 != TypedCompareFromContext(propertyBag, "UserMode", UserMode.Naming);
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies() { return null; }
		#endregion
	}
}
