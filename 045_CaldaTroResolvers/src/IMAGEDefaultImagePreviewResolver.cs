/*
 * Basic resolver for DefaultImagePreview, which declares no dependencies; its default value comes
 * from a separate resolver that the IMAGE factory registers.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Description;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class IMAGEDefaultImagePreviewResolver : IMAGEResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
