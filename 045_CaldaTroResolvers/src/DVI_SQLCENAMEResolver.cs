using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property values resolver for the NAME property
	/// </summary>
	internal sealed class DVI_SQLCENAMEResolver : DVI_SQLCEResourceResolverBase
	{

		/// <summary>
		/// Return all property names on which this resolver depends
		/// </summary>
		public string[] GetDependencies()
		{
			// No dependencies. Every resolver here reports that as null, not as an empty array.
			return null;
		}
	}
}
