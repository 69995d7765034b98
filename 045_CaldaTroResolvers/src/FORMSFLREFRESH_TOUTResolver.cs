/*
 * Makes the REFRESH_TOUT property applicable in every UserMode other than Naming, and declares no
 * default, visibility rule or dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLREFRESH_TOUTResolver : FORMSFLResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// REFRESH_TOUT only applyable in the Language designer
			return 0 != TypedCompareFromContext(propertyBag, "UserMode", UserMode.Naming);
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies() { return null; }
		#endregion
	}
}
