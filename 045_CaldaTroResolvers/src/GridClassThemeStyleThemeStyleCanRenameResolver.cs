/*
 * Resolver whose default is the boolean true on every call, with no property dependencies.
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
	internal sealed class GridClassThemeStyleThemeStyleCanRenameResolver : GridClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue (IPropertyBag propertyBag, out Object value)
		{
			// Boxed as a bool, so callers reading value get a bool object rather than a string.
			value = (bool)(true);
			return true;
		}
		public string[] GetDependencies ()
		{
			return null;
		}
	}
}
