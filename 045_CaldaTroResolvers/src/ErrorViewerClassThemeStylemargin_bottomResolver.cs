/*
 * Declares no dependencies; only the base class behaviour applies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylemargin_bottomResolver : ErrorViewerClassThemeStyleResourceResolverBase
   	{
		public string[] GetDependencies()  { return null; }
   	}
}
