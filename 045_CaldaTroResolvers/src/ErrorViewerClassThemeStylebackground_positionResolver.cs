/*
 * Declares no dependencies and adds nothing beyond the shared resource manager.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylebackground_positionResolver : ErrorViewerClassThemeStyleResourceResolverBase
   	{
		public string[] GetDependencies()  { return null; }
   	}
}
