using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the SCHEMA property
	/// </summary>
	internal sealed class DVI_SQLCESCHEMAResolver : DVI_SQLCEResourceResolverBase
	{

		/// <summary>
		/// Return all property names on which this resolver depends
		/// </summary>
		public string[] GetDependencies()
		{
			// SCHEMA depends on no other property and adds nothing else to the base.
			return null;
		}
	}
}
