/*
 * Describes a width property with the same read-only and visibility rules as the height resolver,
 * but with no applicability check.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTGxWidthResolver : HTMLATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AutoResize", true) == 0)
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// With AutoResize true and AttType 7 the property is read-only and, in context
			// UserMode 1, also hidden. AttType 93 or 92 hides it in every case.
			if (TypedCompare(propertyBag, "AutoResize", true) == 0 && TypedCompare(propertyBag, "AttType", 7) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "AttType", 93) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "AttType", 92) == 0)
			{
				return false;
			}

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"AutoResize",
			"AttType"
		};
	}
}
