using Jalnora.Common.Resource;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolves dependencies for the WKPSPC_WARNINGS_DISABLED property.
	/// </summary>
	internal sealed class WKPSPC_WARNINGS_DISABLEDResolver : WKPResourceResolverBase
	{
		#region IValuesResolver Members

		/// <summary>
		/// A null result means no other property affects this one, so nothing triggers a refresh.
		/// </summary>
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}

		#endregion
	}
}
