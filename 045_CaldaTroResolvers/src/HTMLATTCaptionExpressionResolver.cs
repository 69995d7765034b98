/*
 * Keeps its property hidden whatever the bag or context holds, and reports no dependencies, since
 * GetDependencies returns null rather than a list.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTCaptionExpressionResolver : HTMLATTResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
}
