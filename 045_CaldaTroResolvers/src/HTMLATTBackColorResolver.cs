/*
 * Decides when a background color property is shown and applied. Applicability depends only on the
 * context FormType not being Text, while visibility runs through a chain of early returns.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTBackColorResolver : HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// AttType 7 or 14 hides the property in every user mode.
			if (TypedCompare(propertyBag, "AttType", 7) == 0 || TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}

			// When the context UserMode is 1, Fill being false hides the property, and so does
			// being an abstract layout control.
			if (TypedCompare(propertyBag, "Fill", false) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return false;
			}

			// AttType 93 and 92 are checked last and hide the property in any mode.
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
			"Fill",
			"IsAbstractLayoutControl"
		};
	}
}
