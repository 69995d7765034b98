using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the LOC property
	/// </summary>
	internal sealed class DVI_SQLCELOCResolver : DVI_SQLCEResourceResolverBase
	{

		/// <summary>
		/// Return all property names on which this resolver depends
		/// </summary>
		public string[] GetDependencies()
		{
			// LOC gets no default, visibility or value list here; only this method is added.
			return null;
		}
	}
}
