/*
 * Declares no dependencies and adds nothing beyond the shared resource manager.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleborder_right_colorResolver : ErrorViewerClassThemeStyleResourceResolverBase
   	{
		public string[] GetDependencies()  { return null; }
   	}
}
