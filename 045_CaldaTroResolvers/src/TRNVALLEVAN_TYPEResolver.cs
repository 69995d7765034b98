/*
 * Supplies the boxed int -1 as the default of a property that is hidden for every bag.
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
	internal sealed class TRNVALLEVAN_TYPEResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The value is an object holding an int, so it must be unboxed as int before any
			// conversion.
			value = -1;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		public string[] GetDependencies() { return null; }

	}
}
