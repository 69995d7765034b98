using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the NAME property
	/// </summary>
	internal sealed class DVI_SQLSERVERNAMEResolver : DVI_SQLSERVERResourceResolverBase
	{

		/// <summary>
		/// Return all property names on which this resolver depends
		/// </summary>
		public string[] GetDependencies()
		{
			// NAME depends on no other property; null marks that.
			return null;
		}
	}
}
