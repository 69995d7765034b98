/*
 * Rejects a name value that compares equal to null or to the empty string, and lists
 * ThemeStyleCanRename as its dependency.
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
	internal sealed class GridClassThemeStyleThemeStyleNameResolver : GridClassThemeStyleResourceResolverBase, IValidResolver
	{
		public bool IsValid (IPropertyBag propertyBag, Object value)
		{
			// Either base comparison returning 0 rejects the value; only a value passing both
			// reaches true.
			if (base.Compare (propertyBag, value, null) == 0)
				return false;
			if (base.TypedCompare (propertyBag, value, "") == 0)
				return false;
			return true;
		}
		private static string[] m_dependencies = {"ThemeStyleCanRename"};
		public string[] GetDependencies ()
		{
			return m_dependencies;
		}
	}
}
