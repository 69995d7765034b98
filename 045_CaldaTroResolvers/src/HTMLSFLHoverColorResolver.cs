/*
 * Supplies a hover color default and hides it in UserMode 1 unless both AllowSelection and
 * AllowHover are true. It applies in UserMode 0 or when IsAbstractLayoutControl is false.
 */
using System.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLHoverColorResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // ColorConverter parses the comma-separated text as red 0, green 192, blue 192.
            value = new ColorConverter().ConvertFromInvariantString("0, 192, 192");
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // Either flag being false is enough to hide it in UserMode 1. Since AllowSelection
            // defaults to false, it starts hidden there even though AllowHover defaults to true.
            if ((TypedCompare(propertyBag, "AllowSelection", false) == 0 || TypedCompare(propertyBag, "AllowHover", false) == 0) && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
                return false;
            return true;
        }

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if ((TypedCompareFromContext(propertyBag, "UserMode", 0) == 0) || (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0))
                return true;
            return false;
        }

        /// <summary>
        /// Lists all three bag properties read above; UserMode comes from the context.
        /// </summary>
        private static string[] m_dependencies = new string[] {"AllowSelection", "AllowHover", "IsAbstractLayoutControl"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
