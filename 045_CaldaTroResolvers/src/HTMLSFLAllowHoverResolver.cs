/*
 * Defaults the resolved flag to true and hides it in UserMode 1 while AllowSelection is false. It
 * applies in UserMode 0 or when IsAbstractLayoutControl is false.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLAllowHoverResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// With AllowSelection true, or outside UserMode 1, it stays visible; for example,
			// AllowSelection false with UserMode 0 is still shown.
			if (TypedCompare(propertyBag, "AllowSelection", false) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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
        /// Lists the two bag properties the checks above read; UserMode comes from the context and
        /// is not included.
        /// </summary>
        private static string[] m_dependencies = new string[] {"AllowSelection", "IsAbstractLayoutControl"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
