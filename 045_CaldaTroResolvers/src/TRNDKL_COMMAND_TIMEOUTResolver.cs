/*
 * Hides this property and gives it a fixed numeric default of 30, without reading any other
 * property in the bag.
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
	internal sealed class TRNDKL_COMMAND_TIMEOUTResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// The out value is a boxed int, so a consumer that expects another numeric type has to
		/// convert it and cannot simply unbox it.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 30;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		public string[] GetDependencies() { return null; }

	}
}
