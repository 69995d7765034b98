/*
 * Describes a boolean property that applies only in context UserMode 1 and is hidden for AttType
 * 7, 14, 93 or 92.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTFillResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A read-only ControlType 2 control gets value false with a true result. Every other
			// case sets value to true but returns false.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0 && TypedCompare(propertyBag, "ReadOnly", true) == 0)
			{
				value = false;

				return true;
			}

			value = true;

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The AttType checks run in sequence, and any match hides the property.
			if (TypedCompare(propertyBag, "AttType", 7) == 0 || TypedCompare(propertyBag, "AttType", 14) == 0)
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
			"AttType",
			"ControlType",
			"ReadOnly"
		};
	}
}
