/*
 * Hides this property and supplies the fixed int 2100 as its default, whatever the property bag
 * contains.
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
	internal sealed class TRNDKL_VERSIONResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// The value is boxed as an int, so a consumer that reads it as another type must convert
		/// it.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 2100;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		/// <summary>
		/// No dependencies are declared, so null is returned.
		/// </summary>
		public string[] GetDependencies() { return null; }

	}
}
