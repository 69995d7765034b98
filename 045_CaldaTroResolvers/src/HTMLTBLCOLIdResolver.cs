/*
 * Registered under the key Id by the column factory; it adds only a null dependency list.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	internal sealed class HTMLTBLCOLIdResolver : HTMLTBLCOLResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
