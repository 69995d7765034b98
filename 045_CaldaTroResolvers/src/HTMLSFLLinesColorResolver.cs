/*
 * Supplies the line text color, defaulting to the system color WindowText. It applies in UserMode
 * 1 for any FormType other than Text, and has no visibility rule or dependencies.
 */
using System.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLLinesColorResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // Converted to a Color object, unlike the font defaults, which stay strings.
            value = new ColorConverter().ConvertFromInvariantString("WindowText");
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // Needs UserMode 1 and a FormType that does not compare equal to "Text".
            if ((TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) && 
                (CompareFromContext(propertyBag, "FormType", "Text") != 0))
                return true;
            return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}
}
