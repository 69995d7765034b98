/*
 * Describes a font property with the fixed default "Verdana,12". It applies only in context
 * UserMode 1 and is hidden for AttType 7, 93 or 92.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTFontResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the same for every property bag, and the argument is not read.
			value = "Verdana,12";

			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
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
