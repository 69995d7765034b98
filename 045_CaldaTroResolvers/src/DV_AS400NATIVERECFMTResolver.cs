using System.Resources;

using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the RECFMT property
	/// </summary>
	internal sealed class DV_AS400NATIVERECFMTResolver : DV_AS400NATIVEResourceResolverBase
	{

		/// <summary>
		/// Return all property names on which this resolver depends
		/// </summary>
		public string[] GetDependencies()
		{
			// RECFMT depends on no other property and adds nothing else to the base.
			return null;
		}
	}
}
