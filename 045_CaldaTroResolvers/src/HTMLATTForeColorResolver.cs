/*
 * Decides visibility and applicability of a foreground color property, following the background
 * color rules but without the Fill check.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTForeColorResolver : HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// AttType 7 or 14 hides the property in any mode; an abstract layout control is hidden
			// only when the context UserMode is 1.
			if (TypedCompare(propertyBag, "AttType", 7) == 0 || TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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
			// Applies for every form type except Text.
			if (CompareFromContext(propertyBag, "FormType", "Text") != 0)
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
			"IsAbstractLayoutControl"
		};
	}
}
