/*
 * Basic resolver for SDNoAccetpDragClassReference, with no default value and no dependencies
 * (returns null).
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStyleSDNoAccetpDragClassReferenceResolver : TextBlockSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
