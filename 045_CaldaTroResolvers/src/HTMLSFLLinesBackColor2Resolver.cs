/*
 * Supplies a second line back color, defaulting to the system color Window. It is shown only for
 * the highest BackColorStyle and applies only in UserMode 1.
 */
using System.Drawing;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLLinesBackColor2Resolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = new ColorConverter().ConvertFromInvariantString("Window");
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // Visible only when BackColorStyle is at least 3 (Report). For example, style 2
            // (Header) compares below 3 and hides it. UserMode plays no part in this check.
            if (TypedCompare(propertyBag, "BackColorStyle", 3) < 0)
                return false;
            return true;
        }

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // UserMode 1 only, the reverse of the UserMode 0 test in most resolvers here.
            if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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
