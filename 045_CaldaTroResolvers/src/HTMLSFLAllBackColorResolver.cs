/*
 * Sets the default, visibility and applicability of one color property. The default is the system
 * color Window, converted to a Color object. Visibility depends on BackColorStyle and the
 * context's UserMode. Applicability depends on UserMode or IsAbstractLayoutControl.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using System.Drawing;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLAllBackColorResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = new ColorConverter().ConvertFromInvariantString("Window");
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden only when UserMode is 1 and BackColorStyle is not 1 (Uniform). For example,
			// style 2 with UserMode 1 hides it, and any style outside UserMode 1 shows it.
			if (TypedCompare(propertyBag, "BackColorStyle", 1) != 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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

        /// <summary>
        /// One shared static array holding the two bag properties read above; UserMode comes from
        /// the context and is not listed.
        /// </summary>
        private static string[] m_dependencies = new string[] {"BackColorStyle", "IsAbstractLayoutControl"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

    }
}
