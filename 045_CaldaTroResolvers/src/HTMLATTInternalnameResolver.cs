/*
 * Applies its property only when the context UserMode is Beginner, and declares no dependencies,
 * since GetDependencies returns null.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTInternalnameResolver : HTMLATTResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// No bag property is read here, only the context.
			if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Beginner) == 0)
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
}
