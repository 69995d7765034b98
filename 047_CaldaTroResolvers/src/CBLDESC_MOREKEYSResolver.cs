using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The description shown for the morekeys key; free text with no default, so the loader's definition answers.
	/// </summary>
	internal sealed class CBLDESC_MOREKEYSResolver : CBLResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
