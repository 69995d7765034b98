/*
 * Describes a height property that becomes read-only whenever AutoResize is true and applies to
 * every control except ControlType 0 and 4.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTGxHeightResolver : HTMLATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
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
			// All three conditions must hold to hide the property: AutoResize true, AttType 7 and
			// context UserMode 1. AutoResize alone only makes it read-only.
			if (TypedCompare(propertyBag, "AutoResize", true) == 0 && TypedCompare(propertyBag, "AttType", 7) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return false;
			}

			// AttType 93 or 92 hides the property regardless of AutoResize.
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
			if (TypedCompare(propertyBag, "ControlType", 0) != 0 && TypedCompare(propertyBag, "ControlType", 4) != 0)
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
			"ControlType",
			"AutoResize",
			"AttType"
		};
	}
}
