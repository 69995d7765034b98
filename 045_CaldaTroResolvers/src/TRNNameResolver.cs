/*
 * Accepts a value only if it is neither null nor the empty string; the property bag's other
 * entries play no part.
 */
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Common.Classes;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNNameResolver : TRNResourceResolverBase, IValidResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null is tested with Compare before the empty-string test with TypedCompare.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}

			return true;
		}

		public string[] GetDependencies() { return null; }

	}
}
