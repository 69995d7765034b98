using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The description shown for the display key; free text with no default, so the loader's definition answers.
	/// </summary>
	internal sealed class CBLDESC_DISPLAYResolver : CBLResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
