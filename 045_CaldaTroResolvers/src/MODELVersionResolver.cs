/*
 * Hides its property at all times and defaults it to the string Version 1.0; with no inputs it
 * returns null dependencies.
 */
using System;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELVersionResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Version 1.0";
			return true;
		}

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
