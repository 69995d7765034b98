/*
 * Resolver whose default is the boolean false on every call, with no property dependencies.
 */
using System;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Responsive;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyleThemeStyleExternalClassResolver : GridClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue (IPropertyBag propertyBag, out Object value)
		{
			// Boxed bool false, while the method itself still returns true.
			value = (bool)(false);
			return true;
		}
		public string[] GetDependencies ()
		{
			return null;
		}
	}
}
