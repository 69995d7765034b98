/*
 * Basic resolver for the column's title; it adds only a null dependency list to the base.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	internal sealed class HTMLTBLCOLtitleResolver : HTMLTBLCOLResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
