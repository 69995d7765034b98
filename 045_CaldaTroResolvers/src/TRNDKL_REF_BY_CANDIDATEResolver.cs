/*
 * Hides this property and supplies the boxed bool false as its default; no other property in the
 * bag affects either answer.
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
	internal sealed class TRNDKL_REF_BY_CANDIDATEResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// The value is boxed, so callers get an object holding a bool, not a string.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		/// <summary>
		/// Null means no dependencies are declared.
		/// </summary>
		public string[] GetDependencies() { return null; }

	}
}
