using System.Resources;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the NAME property
	/// </summary>
	internal sealed class DV_AS400NATIVENAMEResolver : DV_AS400NATIVEResourceResolverBase
	{

		/// <summary>
		/// Return all property names on which this resolver depends
		/// </summary>
		public string[] GetDependencies()
		{
			// NAME depends on no other property; null marks that, as in the other resolvers.
			return null;
		}
	}
}
