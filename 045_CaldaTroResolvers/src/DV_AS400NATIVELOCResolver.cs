using System.Resources;

using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the LOC property
	/// </summary>
	internal sealed class DV_AS400NATIVELOCResolver : DV_AS400NATIVEResourceResolverBase
	{

		/// <summary>
		/// Return all property names on which this resolver depends
		/// </summary>
		public string[] GetDependencies()
		{
			// No dependencies; nothing else is added for LOC.
			return null;
		}
	}
}
