/*
 * Marks this property as read-only and hidden for every bag; it supplies no default, and the bag
 * is not consulted.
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
	internal sealed class TRNKeyResolver : TRNResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// Both answers are constants, so nothing in the bag can make the property editable or
		/// shown.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag) { return true; }

		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		public string[] GetDependencies() { return null; }

	}
}
