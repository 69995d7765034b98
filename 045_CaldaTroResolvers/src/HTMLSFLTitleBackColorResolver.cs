/*
 * Supplies the title back color, defaulting to the system color Window. It hides the color in
 * UserMode 1 for the lower BackColorStyle values, and applies in UserMode 0 or when
 * IsAbstractLayoutControl is false.
 */
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLTitleBackColorResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = new ColorConverter().ConvertFromInvariantString("Window");
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // Hidden only in UserMode 1 with a style below 2 (None or Uniform). For example, style
            // 1 in UserMode 1 hides it, and style 2 shows it.
            if ((TypedCompare(propertyBag, "BackColorStyle", 2) < 0) && (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0))
                return false;
            return true;
        }

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // Applies unless UserMode is not 0 and IsAbstractLayoutControl is true.
            if ((TypedCompareFromContext(propertyBag, "UserMode", 0) == 0) || (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0))
                return true;
            return false;
        }

        private static string[] m_dependencies = new string[] {"BackColorStyle", "IsAbstractLayoutControl"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
