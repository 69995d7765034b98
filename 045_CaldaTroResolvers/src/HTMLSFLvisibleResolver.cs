/*
 * Defaults the resolved flag to true. It applies in UserMode 0, or in UserMode 1 only when
 * idIsSDControl is true.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLvisibleResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Any other UserMode never applies. In UserMode 1 with idIsSDControl false it does not
			// apply, and with idIsSDControl true it does.
			if ((TypedCompareFromContext(propertyBag, "UserMode", 0) == 0) ||
					((TypedCompare(propertyBag, "idIsSDControl", true) == 0) && (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)))
				return true;
			return false;
		}

        private static string[] m_dependencies = new string[] { "idIsSDControl" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
