using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The description shown for the next key; free text with no default, so the loader's definition answers.
	/// </summary>
	internal sealed class CBLDESC_NEXTResolver : CBLResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
