using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The search viewer object reference; no default and no rule of its own, so the loader's definition answers.
	/// </summary>
	internal sealed class TRNSEARCH_VIEWERResolver : TRNResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
