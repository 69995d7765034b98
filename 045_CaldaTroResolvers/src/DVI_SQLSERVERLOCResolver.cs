using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the LOC property
	/// </summary>
	internal sealed class DVI_SQLSERVERLOCResolver : DVI_SQLSERVERResourceResolverBase
	{

		/// <summary>
		/// Return all property names on which this resolver depends
		/// </summary>
		public string[] GetDependencies()
		{
			// No dependencies. LOC adds nothing else to the base class.
			return null;
		}
	}
}
