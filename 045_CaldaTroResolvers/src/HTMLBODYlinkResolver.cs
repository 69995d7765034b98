/*
 * Resolver for link that makes the property applicable only when the context UserMode equals
 * UserModes.Web; it has no dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This property have this dependences:
	/// 
	/// 1) applicable property => UserMode == 1;
	/// 
	/// </summary>
	internal sealed class HTMLBODYlinkResolver : HTMLBODYResourceResolverBase,
		IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// A zero result from the comparison means a match; any other result returns false.
			if (TypedCompareFromContext(propertyBag, "UserMode", UserModes.Web) == 0)
			{
				return true;
			}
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
