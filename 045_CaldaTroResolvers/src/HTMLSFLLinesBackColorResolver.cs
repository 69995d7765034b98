/*
 * Supplies the line back color, defaulting to the system color Window. It is shown for the Header
 * and Report styles, and applies in UserMode 1 for any FormType other than Text.
 */
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLLinesBackColorResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = new ColorConverter().ConvertFromInvariantString("Window");
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // A style below 2 (None or Uniform) hides it. For example, style 2 shows it here while
            // the second line color, which needs 3, stays hidden.
            if (TypedCompare(propertyBag, "BackColorStyle", 2) < 0)
                return false;
            return true;
        }

		public bool IsApplicable(IPropertyBag propertyBag)
		{
              // Both conditions must hold. FormType is compared as a string through
              // CompareFromContext, while UserMode uses the typed integer compare.
              if ((TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) && 
                  (CompareFromContext(propertyBag, "FormType", "Text") != 0))
                return true;
            return false;
        }

        private static string[] m_dependencies = new string[] { "BackColorStyle" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
