/*
 * Supplies an empty-string default for a property that is never visible; no other property affects
 * either answer.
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
	internal sealed class TRNDKL_DEPENDENCIES_PROPSResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Returns true with the empty string for every bag, including a null one, because the bag
		/// is not read.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		/// <summary>
		/// Null means there is no dependency list to re-check.
		/// </summary>
		public string[] GetDependencies() { return null; }

	}
}
