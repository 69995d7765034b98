/*
 * Supplies the selection color default and hides it in UserMode 1 while AllowSelection is false.
 * It applies in UserMode 0 or when IsAbstractLayoutControl is false.
 */
using System.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLSelectionColorResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // ColorConverter parses the comma-separated text as red 128, green 255, blue 255.
            value = new ColorConverter().ConvertFromInvariantString("128, 255, 255");
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Since AllowSelection defaults to false, this color starts hidden in UserMode 1.
			// Outside that mode it is always shown.
			if (TypedCompare(propertyBag, "AllowSelection", false) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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

        private static string[] m_dependencies = new string[] {"AllowSelection", "IsAbstractLayoutControl"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
