/*
 * Declares no dependencies; only the base class behaviour applies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyletopResolver : ErrorViewerClassThemeStyleResourceResolverBase
   	{
		public string[] GetDependencies()  { return null; }
   	}
}
