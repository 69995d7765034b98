/*
 * Defines resolvers for the basic theme-style properties of embedded page classes, each inheriting
 * resource lookup from EmbeddedPageClassThemeStyleResourceResolverBase. The name resolver rejects
 * null and empty values and lists ThemeStyleCanRename as a dependency, and the description
 * resolver lists the name. The remaining three supply fixed defaults: true, an empty string and
 * false.
 */
using Jalnora.Common.Framework.Model;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class EmbeddedPageClassThemeStyleThemeStyleNameResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValidResolver
	{
		#region IValidResolver Members
		private static readonly string[] m_dependencies = new string[]{"ThemeStyleCanRename" };

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Both checks use inherited comparison helpers: null fails the first and "" fails the
			// second, and any other value returns true.
			if (Compare(propertyBag, value, null) == 0)
				return false;
			if (TypedCompare(propertyBag, value, "") == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			// Returns the shared static array itself, so callers must not modify it.
			return m_dependencies;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStyleThemeStyleDescriptionResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		private static readonly string[] m_dependencies = new string[]{"ThemeStyleName"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class EmbeddedPageClassThemeStyleThemeStyleCanRenameResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class EmbeddedPageClassThemeStyleResponsiveRuleIdResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class EmbeddedPageClassThemeStyleThemeStyleExternalClassResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
