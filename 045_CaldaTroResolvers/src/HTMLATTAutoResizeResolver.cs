/*
 * Describes a boolean property that defaults to true, is hidden for AttType 93 or 92, and applies
 * only when the context UserMode equals 1.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTAutoResizeResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The two AttType checks are independent, and either match hides the property before
			// the final true.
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

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"AttID",
			"AttType"
		};
	}
}
