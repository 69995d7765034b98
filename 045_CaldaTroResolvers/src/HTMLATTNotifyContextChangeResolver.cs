/*
 * Describes a property shown only in context UserMode 1 outside Text forms. It applies when
 * idIsSDControl is false, unless the context marks a formula.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTNotifyContextChangeResolver : HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || 
			    CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both checks must pass, so a true idATTISFORMULA in the context excludes the property
			// even when idIsSDControl is false.
			if (TypedCompare(propertyBag, "idIsSDControl", false) == 0 && TypedCompareFromContext(propertyBag, "idATTISFORMULA", true) != 0)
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
			"idIsSDControl"
		};
	}
}
