/*
 * Defaults the resolved flag to false and hides it in UserMode 1 unless AllowCollapsing is true.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLCollapsedResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden only when AllowCollapsing is false and UserMode is 1. Since AllowCollapsing
			// defaults to false, it starts hidden in that mode.
			if (TypedCompare(propertyBag, "AllowCollapsing", false) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return false;
			return true;
        }

        private static string[] m_dependencies = new string[] { "AllowCollapsing" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
