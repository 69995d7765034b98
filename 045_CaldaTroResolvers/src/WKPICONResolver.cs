using Jalnora.Common.Resource;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolves dependencies for the ICON property.
	/// </summary>
	internal sealed class WKPICONResolver : WKPResourceResolverBase
	{
		#region IValuesResolver Members

		/// <summary>
		/// A null result means no other property affects this one.
		/// </summary>
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}

		#endregion
	}
}
