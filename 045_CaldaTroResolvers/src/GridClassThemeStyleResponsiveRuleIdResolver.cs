/*
 * Resolver whose default value is always an empty string and which reports no dependencies on
 * other properties.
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
	internal sealed class GridClassThemeStyleResponsiveRuleIdResolver : GridClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue (IPropertyBag propertyBag, out Object value)
		{
			// Empty string rather than null; the true result accompanies this value on every call.
			value = "";
			return true;
		}
		public string[] GetDependencies ()
		{
			return null;
		}
	}
}
